/*
 * Keeps an axis-aligned bounding rectangle that grows point by point, with Top as the largest y
 * and Bottom as the smallest, so y increases upward. Until the first point arrives the extent is
 * uninitialized and all bounds read 0. Width, Height and the center are derived from the bounds,
 * and ExpandBy rescales the bounds about the center.
 */
namespace SelviZa.ViewPlexLib
{
	public class Extent
	{
		private double	m_Left;
		private double	m_Top;
		private double	m_Right;
		private double	m_Bottom;
		private bool	m_Initialized;

		public Extent()
		{
			Clear ( );
		}

		public void Clear ( )
		{
			m_Initialized = false ;
			m_Left = m_Right = 0.0 ;
			m_Top = m_Bottom = 0.0 ;
		}
		/// <summary>
		/// return whether the point falls outside the current Extent.
		/// true if the extent had to grow to include the point, false otherwise.
		/// </summary>
		public bool UpdateWithPoint ( double x, double y )
		{
			bool	change_Happened = false ;
			// The first point sets all four bounds to itself, giving a zero-size extent that
			// IsValid still rejects.
			if ( !m_Initialized )
			{
				m_Left = m_Right = x ;
				m_Top = m_Bottom = y ;
				m_Initialized = true ;
				change_Happened = true ;
			}
			else
			{
				if ( x < m_Left )
				{
					m_Left = x ;
					change_Happened = true ;
				}
				else if ( x > m_Right )
				{
					m_Right = x ;
					change_Happened = true ;
				}

				if ( y < m_Bottom )
				{
					m_Bottom = y ;
					change_Happened = true ;
				}
				else if ( y > m_Top )
				{
					m_Top = y ;
					change_Happened = true ;
				}
			}
			return change_Happened ;
		}
		public bool IsPointInside ( double x, double y )
		{
			if ( !m_Initialized )
				return false ;
			if ( x < m_Left || x > m_Right )
				return false ;
			if ( y < m_Bottom || y > m_Top )
				return false ;
			return true ;
		}
		/// <summary>
		/// False after Clear and while all points so far share one x or one y, so a zero Width or
		/// Height never passes.
		/// </summary>
		public bool IsValid
		{
			get { return m_Initialized && this.Left != this.Right && this.Bottom != this.Top; }
		}

		public double Left
		{
			get { return m_Left; }
		}
		public double Top
		{
			get { return m_Top; }
		}
		public double Right
		{
			get { return m_Right; }
		}

		public double Bottom
		{
			get { return m_Bottom; }
		}
		public double Width
		{
			get { return m_Right - m_Left; }
		}
		public double Height
		{
			get { return m_Top - m_Bottom; }
		}
		public void GetCenter ( out double x, out double y )
		{
			x = ( m_Left + m_Right ) / 2 ;
			y = ( m_Top + m_Bottom ) / 2 ;
		}
		
		/// <summary>
		/// Scales the width by fx and the height by fy about the fixed center; for bounds 0..4 by
		/// 0..2 and f = 1.5, the center (2,1) yields Left -1, Right 5, Bottom -0.5, Top 2.5.
		/// </summary>
		public void ExpandBy ( double fx, double fy )
		{
			if ( !m_Initialized )
				return ;
			double cx, cy ;
			this.GetCenter ( out cx, out cy ) ;
			double hw = this.Width * fx / 2.0 ;
			double hh = this.Height * fy / 2.0 ;
			m_Left = cx - hw ;
			m_Right = cx + hw ;
			m_Top = cy + hh ;
			m_Bottom = cy - hh ;
		}
		public void ExpandBy ( double f )
		{
			this.ExpandBy ( f, f ) ;
		}
	}
}
