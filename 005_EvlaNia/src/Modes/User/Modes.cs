/*
 * Declares seven user modes, each pairing a fixed Guid with a single-bit Flag so that program
 * modes can combine them into one mask. The flags are 1, 2, 4, 8, 16, 32 and 64, with no value
 * repeated; a new mode needs an unused power of two, or it would share a bit with an existing
 * mode.
 */
using System;

namespace EvlaNia.Modes.User
{
    class UserModeServer : IUserMode
    {
        public Guid Id => new Guid("{8021FF2F-6AD3-41AE-8EE2-8EB5E5A88792}");
        public int Flag => 1;
    }

    class UserModeErrors : IUserMode
    {
        public Guid Id => new Guid("{3E9A46CE-3A4C-4939-B076-CA1B19064FA5}");
        public int Flag => 2;
    }

    class UserModeValidation : IUserMode 
    { 
        public Guid Id => new Guid("{06E2EBCC-D668-4CDB-99E3-5F6DD413DE6E}");
        public int Flag => 8;
    }

    class UserModeWorkflows : IUserMode 
    {
        public Guid Id => new Guid("{A554C59A-CEF6-4410-8351-724AAE428EEA}");
        public int Flag => 16;
    }

    /// <summary>
    /// Bit 32 is not included in either program-mode mask.
    /// </summary>
    class UserModeQueues : IUserMode
    {
        public Guid Id => new Guid("{19919D2C-763B-4EDE-8D05-24E84B2E8C0E}");
        public int Flag => 32;
    }

    class UserModeTasks : IUserMode 
    {
        public Guid Id => new Guid("{CEACAEC3-1770-4D00-883A-A7AFF11D0A00}");
        public int Flag => 64;
    }

    class UserModeOrganizer : IUserMode
    {
        public Guid Id => new Guid("{6302F9E0-3605-45FE-9E38-1E7C28F920BB}");
        /// <summary>
        /// Organizer uses 4, the bit between Errors (2) and Validation (8).
        /// </summary>
        public int Flag => 4; 
    }    
}
