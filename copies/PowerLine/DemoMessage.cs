/*
 * Simulates a moving GPS position for demo mode. Begin hands GetNextPos and the start point Blh to
 * the document's GPS demo runner, and End stops it. All settings are static fields that the
 * properties write and GetNextPos reads on each call, so a change takes effect at the next step.
 * Each step moves B and L by Speed in the chosen direction, then adds random jitter bounded by
 * Range to B, L and H.
 */
using System;
using HR.UI;
using QUADATIA.CommunicationLibrary;
using QUADATIA.Data;
using QUADATIA.Document;
using QUADATIA.Instrument;
using QUADATIA.Math;
using ElviTor.Properties;

namespace ElviTor
{
	public class DemoMessage
	{
		public enum EmDirectionMode
		{
			Map,
			User,
			Random
		}

		public enum EmDirectionMap
		{
			N,
			E,
			W,
			S
		}

		/// <summary>
		/// Scale applied to every step and jitter on B and L; the H jitter is not scaled by it.
		/// </summary>
		private const double m_metr2deg = 1.567855942887398E-07;

		private static double m_speed = 0.05;

		private static double m_range = 0.03;

		private static double m_azi = 0.0;

		private static bool m_isSpeedRand = false;

		private static bool m_isRangeRand = false;

		private static EmDirectionMode m_dMode = EmDirectionMode.Random;

		private static EmDirectionMap m_dMap = EmDirectionMap.N;

		private static Random m_Rand = new Random(Environment.TickCount);

		public static BLH Blh = default(BLH);

		public static XYH Xyh = default(XYH);

		public bool IsDemoNow => Document.EnvironmentSet.Gps.IsDemo;

		public static double Azi
		{
			get
			{
				return m_azi;
			}
			set
			{
				m_azi = value;
			}
		}

		public static double Speed
		{
			get
			{
				return m_speed;
			}
			set
			{
				m_speed = value;
			}
		}

		public static double Range
		{
			get
			{
				return m_range;
			}
			set
			{
				m_range = value;
			}
		}

		public static EmDirectionMode DirectionMode
		{
			get
			{
				return m_dMode;
			}
			set
			{
				m_dMode = value;
			}
		}

		public static EmDirectionMap DirectionMap
		{
			get
			{
				return m_dMap;
			}
			set
			{
				m_dMap = value;
			}
		}

		public static bool RandSpeed
		{
			get
			{
				return m_isSpeedRand;
			}
			set
			{
				m_isSpeedRand = value;
			}
		}

		public static bool RandRange
		{
			get
			{
				return m_isRangeRand;
			}
			set
			{
				m_isRangeRand = value;
			}
		}

		/// <summary>
		/// Runs once before any member is used, fixing the start point and deriving its XYH form
		/// from it.
		/// </summary>
		static DemoMessage()
		{
			Blh.B = 0.40142572795869574;
			Blh.L = 1.9896753472735356;
			Blh.H = 0.0;
			Document.BLH2XYh(Blh, ref Xyh);
		}

		public static void GetNextPos(ref double B, ref double L, ref double H)
		{
			m_Rand = new Random(Environment.TickCount);
			// When RandRange or RandSpeed is set, the value is redrawn in [0,1) and stored, so the
			// property then reports the new value.
			if (m_isRangeRand)
			{
				m_range = m_Rand.NextDouble();
			}
			if (m_isSpeedRand)
			{
				m_speed = m_Rand.NextDouble();
			}
			double num = m_speed;
			SECTION[] sections = Document.SurveySet.RoadAlignment.Sections;
			if (sections != null)
			{
				_ = sections.Length;
			}
			double num2;
			double num3;
			double num4;
			if (m_dMode == EmDirectionMode.Map)
			{
				// Map mode moves only one of B or L, by the full scaled speed.
				switch (m_dMap)
				{
				case EmDirectionMap.N:
					B += 1.567855942887398E-07 * num;
					break;
				case EmDirectionMap.S:
					B -= 1.567855942887398E-07 * num;
					break;
				case EmDirectionMap.E:
					L += 1.567855942887398E-07 * num;
					break;
				case EmDirectionMap.W:
					L -= 1.567855942887398E-07 * num;
					break;
				}
			}
			else if (m_dMode == EmDirectionMode.User)
			{
				// Azi is in radians, with cos going to B and sin to L: Azi 0 moves only B, and Azi
				// π/2 moves only L.
				num2 = System.Math.Cos(Azi) * num;
				num3 = System.Math.Sin(Azi) * num;
				B += 1.567855942887398E-07 * num2;
				L += 1.567855942887398E-07 * num3;
			}
			else if (m_dMode == EmDirectionMode.Random)
			{
				// Picks a fresh heading in [0, 2π) on every step.
				num4 = System.Math.PI * 2.0 * m_Rand.NextDouble();
				num2 = System.Math.Cos(num4) * num;
				num3 = System.Math.Sin(num4) * num;
				B += 1.567855942887398E-07 * num2;
				L += 1.567855942887398E-07 * num3;
			}
			else
			{
				// Reached only for a mode value outside the three named ones; DefaultGnp supplies
				// the position and the return skips the jitter.
				QuadatiaGps.DefaultGnp(ref B, ref L, ref H);
				return;
			}
			// Jitter for each axis: a random sign and a magnitude in [0, m_range).
			double num5 = 0.0;
			double num6 = 1.0;
			num6 = 1.0;
			if (m_Rand.NextDouble() > 0.5)
			{
				num6 = -1.0;
			}
			num5 = m_range * m_Rand.NextDouble();
			B += 1.567855942887398E-07 * num6 * num5;
			num6 = 1.0;
			if (m_Rand.NextDouble() > 0.5)
			{
				num6 = -1.0;
			}
			num5 = m_range * m_Rand.NextDouble();
			L += 1.567855942887398E-07 * num6 * num5;
			num6 = 1.0;
			if (m_Rand.NextDouble() > 0.5)
			{
				num6 = -1.0;
			}
			H += num6 * m_range * m_Rand.NextDouble();
		}

		public static void Begin()
		{
			// GetNextPos is passed as the callback that produces each new position from the
			// previous one.
			Document.EnvironmentSet.Gps.RunDemo(GetNextPos, Blh.B, Blh.L, Blh.H);
		}

		public static void End()
		{
			Document.EnvironmentSet.Gps.StopDemo();
		}
	}
}
