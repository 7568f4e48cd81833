using System;
using System.Linq;
using Brimeto.Ssi.Interfaces.Gnss.Positioning;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// Variance Covariance observation object sent from the SSI positioning interface
    /// </summary>
    public class VCVObservation : IVCVObservation
    {
        /// <summary>
        /// Constructor for VCVObservation
        /// </summary>
        /// <param name="vCVxx">The xx</param>
        /// <param name="vCVxy">The xy</param>
        /// <param name="vCVxz">The xz</param>
        /// <param name="vCVyy">The yy</param>
        /// <param name="vCVyz">The yz</param>
        /// <param name="vCVzz">The zz</param>
        /// <param name="unitVariance">The unitvariance</param>
        public VCVObservation(double vCVxx, double vCVxy, double vCVxz, double vCVyy, double vCVyz, double vCVzz, double unitVariance)
        {
            // The six terms are the upper triangle of a symmetric 3x3 matrix; the mirrored terms
            // such as yx, zx and zy equal xy, xz and yz, so they are not stored.
            this.VCVxx = vCVxx;
            this.VCVxy = vCVxy;
            this.VCVxz = vCVxz;
            this.VCVyy = vCVyy;
            this.VCVyz = vCVyz;
            this.VCVzz = vCVzz;
            // Kept separate from the matrix terms and not applied to them here; for example VCVxx
            // 0.0004 with UnitVariance 2.25 stays 0.0004.
            this.UnitVariance = unitVariance;
        }

        /// <summary>
        /// Type if observation this is
        /// </summary>
        public virtual ObservationType ObservationType { get { return ObservationType.VCV; } }

        /// <summary>
        /// Gets the xx
        /// </summary>
        public double VCVxx { get; private set; }

        /// <summary>
        /// Gets the xy
        /// </summary>
        public double VCVxy { get; private set; }

        /// <summary>
        /// Gets the xz
        /// </summary>
        public double VCVxz { get; private set; }

        /// <summary>
        /// Gets the yy
        /// </summary>
        public double VCVyy { get; private set; }

        /// <summary>
        /// Gets the yz
        /// </summary>
        public double VCVyz { get; private set; }

        /// <summary>
        /// Gets the zz
        /// </summary>
        public double VCVzz { get; private set; }

        /// <summary>
        /// Gets the UnitVariance
        /// </summary>
        public double UnitVariance { get; private set; }
    }

}
