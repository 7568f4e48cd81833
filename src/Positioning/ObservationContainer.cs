/*
 * Stores observations in one list in insertion order and finds them by ObservationType compared
 * with ==, returning the first match. Add and AddRange append without checking for duplicates,
 * while Merge replaces by type.
 */
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Positioning
{
	public class ObservationContainer : Brimeto.Ssi.Interfaces.Gnss.Positioning.IObservationContainer
	{
		private readonly List<Brimeto.Ssi.Interfaces.Gnss.Positioning.IObservation> _observations = new List<Brimeto.Ssi.Interfaces.Gnss.Positioning.IObservation>();

		public ObservationContainer()
		{
		}

		/// <summary>
		/// Fills the list from observations via AddRange, keeping their order.
		/// </summary>
		public ObservationContainer(IEnumerable<Brimeto.Ssi.Interfaces.Gnss.Positioning.IObservation> observations) : this()
		{
			AddRange(observations);
		}

		/// <inheritdoc />
		public void Add(Brimeto.Ssi.Interfaces.Gnss.Positioning.IObservation observation)
		{
			_observations.Add(observation);
		}

		/// <inheritdoc />
		public void AddRange(IEnumerable<Brimeto.Ssi.Interfaces.Gnss.Positioning.IObservation> observations)
		{
			_observations.AddRange(observations);
		}

		/// <inheritdoc />
		public bool HasObservation<TObservation>(Brimeto.Ssi.Interfaces.Gnss.Positioning.ObservationType<TObservation> observationType) where TObservation : Brimeto.Ssi.Interfaces.Gnss.Positioning.IObservation
		{
			return _observations.Any((Brimeto.Ssi.Interfaces.Gnss.Positioning.IObservation a) => a.ObservationType == observationType);
		}

		/// <inheritdoc />
		public bool HasObservation(Brimeto.Ssi.Interfaces.Gnss.Positioning.ObservationType observationType)
		{
			return _observations.Any((Brimeto.Ssi.Interfaces.Gnss.Positioning.IObservation a) => a.ObservationType == observationType);
		}

		/// <inheritdoc />
		public TObservation GetObservation<TObservation>(Brimeto.Ssi.Interfaces.Gnss.Positioning.ObservationType<TObservation> observationType) where TObservation : Brimeto.Ssi.Interfaces.Gnss.Positioning.IObservation
		{
			// Find returns the first match, or null when there is none; the cast to TObservation
			// assumes the stored entry has that type.
			return (TObservation)_observations.Find((Brimeto.Ssi.Interfaces.Gnss.Positioning.IObservation a) => a.ObservationType == observationType);
		}

		/// <inheritdoc />
		public IEnumerable<Brimeto.Ssi.Interfaces.Gnss.Positioning.IObservation> GetObservations()
		{
			// Returns the live list, so callers see later additions and removals.
			return _observations;
		}

		/// <inheritdoc/>
		public void Merge(IEnumerable<Brimeto.Ssi.Interfaces.Gnss.Positioning.IObservation> newObservations)
		{
			foreach (Brimeto.Ssi.Interfaces.Gnss.Positioning.IObservation observation in newObservations)
			{
				// Only the first entry of the same type is removed, so older duplicates added
				// through Add stay, and the new entry goes to the end. For example, [A1, B, A2]
				// merged with [A3] becomes [B, A2, A3].
				Brimeto.Ssi.Interfaces.Gnss.Positioning.IObservation existing = _observations.FirstOrDefault((Brimeto.Ssi.Interfaces.Gnss.Positioning.IObservation a) => a.ObservationType == observation.ObservationType);
				if (existing != null)
				{
					_observations.Remove(existing);
				}
				_observations.Add(observation);
			}
		}
	}
}
