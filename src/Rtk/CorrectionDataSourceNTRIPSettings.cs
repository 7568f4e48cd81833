namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk
{
	using Brimeto.Ssi.Interfaces.Gnss.Rtk;
	using Brimeto.Ssi.Interfaces.Gnss.Positioning;
	using Brimeto.Ssi.Interfaces.Gnss.DataLog;
	using System.Collections.Generic;
	using Brimeto.Ssi.DriverCommon.Core;
	using System;
	
	
	/// <summary>
	/// A %correction data source for an NTRIP (Networked Transport of RTCM via Internet Protocol) caster.
	/// </summary>
	public class CorrectionDataSourceNTRIPSettings
		: Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk.CorrectionDataSourceAdvancedTCP
		, Brimeto.Ssi.Interfaces.Gnss.Rtk.ICorrectionDataSourceNTRIPSettings
	{
		/// <summary>
		/// Holds the combined delegate list for MountPointRequested. It is only replaced as a whole
		/// by the lock-free loops in the event accessors, so readers always see a complete list.
		/// </summary>
		private EventHandler<Brimeto.Ssi.Interfaces.Gnss.Rtk.MountPointRequestedEventArgs> _mountPointRequested;
		private System.String _user;
		private System.String _password;
		private System.String _mountPoint;
		
		/// <summary>
		/// Constructor for CorrectionDataSourceNTRIPSettings objects.
		/// </summary>
		public CorrectionDataSourceNTRIPSettings(System.Collections.Generic.IEnumerable<Brimeto.Ssi.Interfaces.Gnss.Rtk.CorrectionDataFormat> supportedCorrectionDataFormats) : 
				base(supportedCorrectionDataFormats)
		{
		}
		
		/// <summary>
		/// Type of the object.
		/// </summary>
		public override Brimeto.Ssi.Interfaces.Gnss.Rtk.CorrectionDataSourceType Type {
			// Fixed per class. The subclass with a virtual reference position overrides it again,
			// so one instance never reports two kinds.
			get {
				return Brimeto.Ssi.Interfaces.Gnss.Rtk.CorrectionDataSourceType.Ntrip;
			}
		}
		
		/// <summary>
		/// Raised to request the mount point from the user.
		/// </summary>
		public virtual event System.EventHandler<Brimeto.Ssi.Interfaces.Gnss.Rtk.MountPointRequestedEventArgs> MountPointRequested {
			add {
				EventHandler<Brimeto.Ssi.Interfaces.Gnss.Rtk.MountPointRequestedEventArgs> initialHandler;
				EventHandler<Brimeto.Ssi.Interfaces.Gnss.Rtk.MountPointRequestedEventArgs> handler = this._mountPointRequested;
				// Lock-free subscribe: build the combined list from the snapshot and publish it
				// only if the field still holds that snapshot. If another thread swapped it in
				// between, CompareExchange returns the newer list and the loop retries, so no
				// concurrent subscription is lost.
				do {
					initialHandler = handler;
					EventHandler<Brimeto.Ssi.Interfaces.Gnss.Rtk.MountPointRequestedEventArgs> handlerToAdd = ((EventHandler<Brimeto.Ssi.Interfaces.Gnss.Rtk.MountPointRequestedEventArgs>)(global::System.Delegate.Combine(initialHandler, value)));
					handler = System.Threading.Interlocked.CompareExchange(ref this._mountPointRequested, handlerToAdd, initialHandler);
				} while ((object)handler != (object)initialHandler);
			}
			remove {
				EventHandler<Brimeto.Ssi.Interfaces.Gnss.Rtk.MountPointRequestedEventArgs> initialHandler;
				EventHandler<Brimeto.Ssi.Interfaces.Gnss.Rtk.MountPointRequestedEventArgs> handler = this._mountPointRequested;
				// Same compare-and-swap retry as in add. Delegate.Remove returns null when the
				// last handler goes, which leaves the field null again.
				do {
					initialHandler = handler;
					EventHandler<Brimeto.Ssi.Interfaces.Gnss.Rtk.MountPointRequestedEventArgs> handlerToRemove = ((EventHandler<Brimeto.Ssi.Interfaces.Gnss.Rtk.MountPointRequestedEventArgs>)(global::System.Delegate.Remove(initialHandler, value)));
					handler = System.Threading.Interlocked.CompareExchange(ref this._mountPointRequested, handlerToRemove, initialHandler);
				} while ((object)handler != (object)initialHandler);
			}
		}
		
		/// <summary>
		/// The user name for the Ntrip caster service.
		/// </summary>
		public virtual System.String User {
			get {
				return _user;
			}
			set {
				_user = value;
			}
		}
		
		/// <summary>
		/// The password of the user of the Ntrip caster service.
		/// </summary>
		public virtual System.String Password {
			get {
				return _password;
			}
			set {
				_password = value;
			}
		}
		
		/// <summary>
		/// The name of the stream to connect to.
		/// </summary>
		public virtual System.String MountPoint {
			// Not filled from RequestMountPoint automatically. A caller has to assign the returned
			// value here.
			get {
				return _mountPoint;
			}
			set {
				_mountPoint = value;
			}
		}
		
		/// <summary>
		/// Raises the MountPointRequested event to retrieve the Mount Point from the user. 
		/// </summary>
		public string RequestMountPoint(Func<IEnumerable<string[]>> loadSourceTableDelegate)
		{
			// Copy the field to a local once, so a handler removed on another thread between the
			// null check and the call cannot cause a null invocation.
			System.EventHandler<Brimeto.Ssi.Interfaces.Gnss.Rtk.MountPointRequestedEventArgs> onMountPointRequested = this._mountPointRequested;
			if (onMountPointRequested != null) {
				Brimeto.Ssi.Interfaces.Gnss.Rtk.MountPointRequestedEventArgs data = new Brimeto.Ssi.Interfaces.Gnss.Rtk.MountPointRequestedEventArgs(loadSourceTableDelegate);
				onMountPointRequested(this, data);
				// A cancelled request and an empty or null answer are treated alike: both fall
				// through to the empty-string result.
				if (!data.Cancel && !System.String.IsNullOrEmpty(data.MountPoint)) {
					return data.MountPoint;
				}
			}
			// Returned when no one subscribes, the request is cancelled or no mount point is
			// given. Callers check for empty, never null.
			return String.Empty;
		}
	}
}
