using System;

namespace Telnelin.AuthenticationService
{
    /// <summary>How a request to change the user level ended.</summary>
    public enum eULChangeResult
    {
        /// <summary>The level was changed.</summary>
        Finished,
        /// <summary>The level was changed and the views must refresh what depends on it.</summary>
        AuthUpdateRequired,
        /// <summary>The password was refused; the level stays.</summary>
        WrongPassword,
        /// <summary>The request failed (no answer, wrong answer).</summary>
        GeneralFailure,
        /// <summary>The device gave an answer that does not belong to the log-in.</summary>
        UnExpectedFailure,
        /// <summary>The request threw.</summary>
        Exception
    }

    /// <summary>Called once a user-level change request has ended.</summary>
    public delegate void FinishedULChangeCB(eULChangeResult result);

    public class UserLevelChangedEventArgs : EventArgs
    {
        public UserLevelChangedEventArgs(eUserLevel userLevel, string userLevelTxt)
        {
            UserLevel = userLevel;
            UserLevelTxt = userLevelTxt;
        }

        public eUserLevel UserLevel { get; private set; }

        /// <summary>The level's name in the DTM's language.</summary>
        public string UserLevelTxt { get; private set; }
    }

    /// <summary>The user level a DTM works at.</summary>
    public interface IAuthenticationService
    {
        eUserLevel UserLevel { get; }

        /// <summary>The level's name in the DTM's language.</summary>
        string UserLevelTxt { get; }
    }

    /// <summary>The user level a DTM works at, on the level scale <typeparamref name="T"/>.</summary>
    public interface IAuthenticationService<T>
    {
        T UserLevel { get; }

        string UserLevelTxt { get; }
    }
}
