/*
 * Applies the sensor's RTK survey settings to an observation container: the datum transformation
 * if one is configured, else the vertical adjustment alone, then merges the results back in. Both
 * paths change the settings objects before running them.
 */
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Positioning
{
	public class CoordinateTransformation
	{
		public static void TransformCoordinates(SensorBase sensor, ObservationContainer observationContainer)
		{
			Brimeto.Ssi.Interfaces.Gnss.Rtk.ISsiRtkSurvey rtkSurvey = sensor.GetInterface<Brimeto.Ssi.Interfaces.Gnss.Rtk.ISsiRtkSurvey>();
			Brimeto.Ssi.Interfaces.Gnss.Rtk.SurveySettings surveySettings = rtkSurvey != null ? rtkSurvey.SurveySettings : null;
			// With no survey interface or no settings, the container is left untouched.
			if (surveySettings == null)
			{
				return;
			}

			List<Brimeto.Ssi.Interfaces.Gnss.Positioning.IObservation> transformedObservations = new List<Brimeto.Ssi.Interfaces.Gnss.Positioning.IObservation>();
			ObservationTransformation datumTransformation = surveySettings.DatumTransformation as ObservationTransformation;
			if (datumTransformation != null)
			{
				// With no vertical adjustment, the geoid grid path on the datum transformation
				// object itself is cleared first.
				if (surveySettings.VerticalAdjustment == null)
				{
					datumTransformation.GeoidGridFileFullPath = string.Empty;
				}
				transformedObservations = datumTransformation.TransformObservations(sensor, observationContainer);
			}
			else
			{
				ObservationTransformation verticalAdjustment = surveySettings.VerticalAdjustment as ObservationTransformation;
				if (verticalAdjustment != null)
				{
					// Both frames are overwritten with new definitions that share the id -1.
					verticalAdjustment.SourceFrame = new Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk.ReferenceFrameDefinition { ReferenceFrameId = -1 };
					verticalAdjustment.TargetFrame = new Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk.ReferenceFrameDefinition { ReferenceFrameId = -1 };
					transformedObservations = verticalAdjustment.TransformObservations(sensor, observationContainer);
				}
			}

			// Merge swaps out entries of the same type; an empty result changes nothing.
			if (transformedObservations.Any())
			{
				observationContainer.Merge(transformedObservations);
			}
		}
	}
}
