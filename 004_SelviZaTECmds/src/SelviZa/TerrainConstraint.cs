/*
 * Keeps a moved point on a terrain model. x and y pass through, and z is replaced by the model's
 * height at that spot plus a bias. The bias grows by however far the incoming z has drifted from
 * the last value this class produced, so a caller that raises or lowers the point keeps that
 * offset. The state kept between calls is the previous output z. It is reset to a sentinel
 * whenever no valid height is found or InitializeTerrainFollowing is called.
 */
using SelviZa.TALMETRA.Interop;

namespace SelviZa
{
    public class TerrainConstraint : IMotionConstraint, IPointMotionConstraint
	{
        private double m_ElevationBias = (double)0;
        private bool m_bSuspend = false;
        private ITerrainModel m_model;
        private IElevationSource m_elevationSource;
        private int m_quality;
        private double m_elevation;
        /// <summary>
        /// double.MinValue marks that there is no previous output, so the next call adds nothing to
        /// the bias.
        /// </summary>
        private double m_PreviousZ = double.MinValue;
        private bool m_valid;
        private bool m_bAllowElevationBias = true;


		public TerrainConstraint()
		{
		}

        public double ElevationBias
        {
            get
            {
                return m_ElevationBias;
            }
            set
            {
                m_ElevationBias = value;
            }
        }

        public bool AllowElevationBias
        {
            get
            {
                return m_bAllowElevationBias;
            }
            set
            {
                m_bAllowElevationBias = value;

                // Normalize the elevation bias if not allowed.
                if (!AllowElevationBias)
                {
                    this.ElevationBias = 0;
                }
            }
        }

        public ITerrainModel Model
        {
            get
            {
                return m_model;
            }
            set
            {
                m_model = value;
                // A model that does not implement IElevationSource leaves the source null, and
                // adjustXYZ then returns z unchanged.
                m_elevationSource = m_model as IElevationSource;
            }
        }

        public void InitializeTerrainFollowing()
        {
            m_PreviousZ = double.MinValue;
        }

        #region IPointMotionConstraint Members

        /// <summary>
        /// Example: with bias 0 over terrain at 100, the first call returns 100. If the next call
        /// arrives with z 103, the 3 is added to the bias, and over terrain at 101 the call returns
        /// 104.
        /// </summary>
        public void adjustXYZ(double xIn,
            double yIn,
            double zIn,
            out double xOut,
            out double yOut,
            out double zOut,
            out bool bChanged)
        {
            xOut = xIn;
            yOut = yIn;

            // This early return skips the bias update and keeps the old previous z.
            // InitializeTerrainFollowing clears that value so that a jump made during suspension
            // is not taken as bias.
            if (this.suspend)
            {
                zOut = zIn;
                bChanged = false;
                return;
            }


            if (m_PreviousZ > double.MinValue    && AllowElevationBias)
            {
                // Mouse has moved from the adjusted location? Then we lock in the
                // elevation bias at this point.
                double diff = zIn - m_PreviousZ;

                if (diff != (double)(0))
                {
                    m_ElevationBias += diff;
                }
            }



            if (m_elevationSource == null || m_bSuspend)
            {
                zOut = zIn;
                bChanged = false;
                return;
            }

            m_elevationSource.GetZ(xIn, yIn, out m_elevation, out m_quality, out m_valid);


            if (m_valid)
            {
                zOut = m_elevation + ElevationBias;
                m_PreviousZ = zOut;
                bChanged = !(zIn == zOut);
            }
            else
            {
                // Without a valid height, z passes through and the previous value is cleared, so
                // the next valid reading starts without adding a difference.
                zOut = zIn;
                bChanged = false;
                m_PreviousZ = double.MinValue;
            }

        }

        public bool suspend
        {
            get
            {
                return m_bSuspend;
            }
            set
            {
                m_bSuspend = value;
            }
        }

        #endregion
	}
}
