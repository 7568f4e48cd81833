/*
 * Base for session-info drivers. Subclasses supply the blocking DeleteSession and ReadSessionList,
 * and this class adds Begin/End pairs that pass those calls to AsyncHelper, along with the fixed
 * SessionInfo interface type. Each Begin call returns an IAsyncResult that is meant to go to the
 * matching End method.
 */
using System;
using Brimeto.Ssi.Interfaces.Gnss;
using Brimeto.Ssi.Interfaces.Gnss.DataLog;
using Brimeto.Ssi.Interfaces.Gnss.SessionInfo;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.SessionInfo
{
    public abstract class SsiSessionInfoBase : ISsiSessionInfo
    {
    #region ISsiInterface Members

    public InterfaceType InterfaceType
    {
        get { return InterfaceTypeGnss.SessionInfo; }
    }

    #endregion

        #region ISsiSessionInfo Members

        public abstract void DeleteSession(ILogSessionName sessionName);

        /// <summary>
        /// Virtual, so a subclass can override the pair instead of wrapping the blocking
        /// DeleteSession.
        /// </summary>
        public virtual IAsyncResult BeginDeleteSession(ILogSessionName sessionName, AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod<ILogSessionName>(DeleteSession, sessionName, callback, state);
        }

        /// <summary>
        /// Convenience overload that passes null as the state object.
        /// </summary>
        public virtual IAsyncResult BeginDeleteSession(ILogSessionName sessionName, AsyncCallback callback)
        {
            return BeginDeleteSession(sessionName, callback, null);
        }

        public virtual void EndDeleteSession(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        public abstract SessionListContainer ReadSessionList();

        public virtual IAsyncResult BeginReadSessionList(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod<SessionListContainer>(ReadSessionList, callback, state);
        }

        public virtual IAsyncResult BeginReadSessionList(AsyncCallback callback)
        {
            return BeginReadSessionList(callback, null);
        }

        /// <summary>
        /// Uses the same SessionListContainer type argument as BeginReadSessionList, so it expects
        /// an IAsyncResult from that method and not one from BeginDeleteSession.
        /// </summary>
        public virtual SessionListContainer EndReadSessionList(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<SessionListContainer>(asyncResult);
        }

        #endregion
    }
}
