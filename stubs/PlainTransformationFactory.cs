// A stand-in for the application's geodetic transformation engine, which a caller of the library
// hands in as ITransformationFactory. It performs no datum shift and has no geoid model: Transform
// gives back the position it was given. Only the members the library calls (Initialize,
// InitializeGeoidTransformer, Transform, GetReferenceName, GetGlobalEpsgId, GetGeoidModelName) do
// anything; the others throw NotSupportedException. The example compiles it in; the library does not.
using System;
using System.Collections.Generic;
using System.Globalization;
using Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Transform;
using Brimeto.Ssi.Interfaces.Gnss.Rtk;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Stubs
{
    /// <summary>
    /// A transformation factory that knows frames by the ids it is given, names them through
    /// <see cref="ReferenceFrameMap"/> and <see cref="GlobalEpsgIdMap"/>, and performs no datum shift.
    /// </summary>
    public class PlainTransformationFactory : ITransformationFactory
    {
        private const double J2000Epoch = 2000.0;

        private TransformationParameters _parameters;

        /// <summary>
        /// Keeps the source and target frames; the ISO id of a frame is its id.
        /// </summary>
        public TransformationParameters Initialize(double latitude, double longitude,
                                                   int sourceFrameID, ReferenceFrameEpoch sourceEpochMode, double userSourceEpoch,
                                                   int targetFrameID, ReferenceFrameEpoch targetEpochMode, double userTargetEpoch,
                                                   TectonicPlate tectonicPlate)
        {
            ReferenceSystemParams source = CreateParams(sourceFrameID, sourceEpochMode, userSourceEpoch);
            _parameters = new TransformationParameters
            {
                Source = source,
                SourceGlobal = source,
                Target = CreateParams(targetFrameID, targetEpochMode, userTargetEpoch),
                TectonicPlate = tectonicPlate
            };
            return _parameters;
        }

        /// <summary>
        /// Returns success with the position it was given, the source epoch it was given and the
        /// target epoch of <see cref="Initialize"/>.
        /// </summary>
        /// <exception cref="InvalidOperationException">Initialize was not called.</exception>
        public TransformationResult Transform(int sourceFrameID, in double srcEpoch, in double srcL, in double srcG, in double srcH, long gpsTime)
        {
            if (_parameters == null)
                throw new InvalidOperationException("Initialize must be called before Transform.");

            return new TransformationResult
            {
                success = true,
                destL = srcL,
                destG = srcG,
                destH = srcH,
                sourceEpochUsed = srcEpoch,
                targetEpochUsed = _parameters.Target.ReferenceEpoch
            };
        }

        /// <summary>
        /// The frame's name from <see cref="ReferenceFrameMap"/>; null for an unmapped id.
        /// </summary>
        public string GetReferenceName(int referenceFrameId)
        {
            var frame = (ReferenceFrame)referenceFrameId;
            return ReferenceFrameMap.Map.HasValueForKey(frame) ? ReferenceFrameMap.Map.MapKeyToValue(frame) : null;
        }

        /// <summary>
        /// The frame's EPSG id from <see cref="GlobalEpsgIdMap"/>, keyed by its name without
        /// hyphens; 0 when there is none.
        /// </summary>
        public int GetGlobalEpsgId(int referenceFrameID)
        {
            string name = GetReferenceName(referenceFrameID);
            if (name == null)
                return 0;

            string key = name.Replace("-", string.Empty);
            int epsgId;
            if (!GlobalEpsgIdMap.Map.HasValueForKey(key)
                || !int.TryParse(GlobalEpsgIdMap.Map.MapKeyToValue(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out epsgId))
                return 0;
            return epsgId;
        }

        /// <summary>
        /// There is no geoid model: always null.
        /// </summary>
        public string GetGeoidModelName()
        {
            return null;
        }

        /// <summary>
        /// There is no geoid model: always false.
        /// </summary>
        public bool InitializeGeoidTransformer(string geoidGridFileFullPath)
        {
            return false;
        }

        /// <summary>Not supported by the stand-in.</summary>
        public void ValidateGeoidFileExists(string value)
        {
            throw new NotSupportedException();
        }

        /// <summary>Not supported by the stand-in.</summary>
        public void ValidateGeoidFileExtension(string value)
        {
            throw new NotSupportedException();
        }

        /// <summary>Not supported by the stand-in.</summary>
        public double GetReferenceEpoch(int referenceFrameID)
        {
            throw new NotSupportedException();
        }

        /// <summary>Not supported by the stand-in.</summary>
        public int GetReferenceFrameIDFromGlobalEpsgId(int epsgId)
        {
            throw new NotSupportedException();
        }

        /// <summary>Not supported by the stand-in.</summary>
        public int GetReferenceFrameIDFromISOId(int isoId)
        {
            throw new NotSupportedException();
        }

        /// <summary>Not supported by the stand-in.</summary>
        public IEnumerable<TectonicPlate> GetTectonicPlateNeighbours(in double latitude, in double longitude, in double height)
        {
            throw new NotSupportedException();
        }

        /// <summary>Not supported by the stand-in.</summary>
        public bool IsGeoidModelWGS84Based()
        {
            throw new NotSupportedException();
        }

        /// <summary>Not supported by the stand-in.</summary>
        public int GetISOId(int systemId)
        {
            throw new NotSupportedException();
        }

        private ReferenceSystemParams CreateParams(int frameId, ReferenceFrameEpoch epochMode, double userEpoch)
        {
            return new ReferenceSystemParams
            {
                ReferenceFrameId = frameId,
                ReferenceFrameName = GetReferenceName(frameId),
                ReferenceGlobalEpsgId = GetGlobalEpsgId(frameId),
                ReferenceISOId = frameId,
                ReferenceEpoch = epochMode == ReferenceFrameEpoch.User ? userEpoch : J2000Epoch
            };
        }
    }
}
