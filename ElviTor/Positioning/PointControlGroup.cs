/*
 * Declares an interface with the single method RegGps, and a struct grouping one button with X and
 * Y text boxes.
 */
using QUADATIA.UI.Controls;

namespace Positioning
{
    internal interface IGpsRegistration
    {
        void RegGps();
    }
}

namespace ElviTor
{
    public struct PointControlGroup
    {
        public QUADATIAButton ButtonPoint;
        public QUADATIATextBox TextBoxX;
        public QUADATIATextBox TextBoxY;
    }
}
