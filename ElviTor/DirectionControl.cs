/*
 * Moves input focus among a set of buttons, where each registered button is linked to the buttons
 * above, below, left and right of it. The four Go handlers follow those links. No selection is
 * stored: the current button is read back from whichever registered button has focus, and a move
 * only calls Focus on the neighbour.
 */
using System;

using QUADATIA.UI.Controls;

using System.Collections.Generic;

namespace ElviTor
{
    public class DirectionControl
    {
        private QUADATIAButton me;
        public QUADATIAButton Me
        {
            get { return me; }
            set { me = value; }
        }
        private QUADATIAButton left;
        public QUADATIAButton Left
        {
            get { return left; }
            set { left = value; }
        }
        private QUADATIAButton right;
        public QUADATIAButton Right
        {
            get { return right; }
            set { right = value; }
        }
        private QUADATIAButton up;
        public QUADATIAButton Up
        {
            get { return up; }
            set { up = value; }
        }
        private QUADATIAButton down;
        public QUADATIAButton Down
        {
            get { return down; }
            set { down = value; }
        }

        /// <summary>
        /// Only me is required; a null neighbour means there is no move in that direction.
        /// </summary>
        public DirectionControl(QUADATIAButton me, QUADATIAButton up, QUADATIAButton down, QUADATIAButton left, QUADATIAButton right)
        {
            if (me == null) throw new NullReferenceException("似乎通过错");
            this.me = me;
            this.left = left;
            this.right = right;
            this.up = up;
            this.down = down;
        }
    }

    /// <summary>
    /// Keyed by the button itself, so each button can be registered once; a second Add for the same
    /// button throws from Dictionary.Add.
    /// </summary>
    public class DirectionControlCollection : Dictionary<QUADATIAButton, DirectionControl>
    {
        public void Add(QUADATIAButton me, QUADATIAButton up, QUADATIAButton down, QUADATIAButton left, QUADATIAButton right)
        {
            this.Add(me, new DirectionControl(me, up, down, left, right));
        }

        /// <summary>
        /// Each Go handler needs at least one registered button, because SelectedControl is null on
        /// an empty collection and is then used as a key. A neighbour that is not registered still
        /// takes focus, but the next lookup falls back to the first key.
        /// </summary>
        public void GoLeft(object sender, EventArgs e)
        {
            if (this[SelectedControl].Left != null)
                SelectedControl = this[SelectedControl].Left;
        }

        public void GoRight(object sender, EventArgs e)
        {
            if (this[SelectedControl].Right != null)
                SelectedControl = this[SelectedControl].Right;
        }

        public void GoUp(object sender, EventArgs e)
        {
            if (this[SelectedControl].Up != null)
                SelectedControl = this[SelectedControl].Up;
        }

        public void GoDown(object sender, EventArgs e)
        {
            if (this[SelectedControl].Down != null)
                SelectedControl = this[SelectedControl].Down;
        }
        /// <summary>
        /// The getter returns the registered button that has focus, or the first key in enumeration
        /// order when none has focus, or null when the collection is empty. The setter only calls
        /// Focus.
        /// </summary>
        public QUADATIAButton SelectedControl
        {
            set
            {
                if (value != null)
                    value.Focus();
            }
            get
            {
                QUADATIAButton selectedControl = null;
                foreach (QUADATIAButton me in this.Keys)
                {
                    if (selectedControl == null || me.Focused)
                        selectedControl = me;
                }
                return selectedControl;
            }
        }
    }
}
