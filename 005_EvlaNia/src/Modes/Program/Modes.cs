/*
 * Defines two program modes, each giving an identifier, a label, an icon, a default user mode and
 * a bit mask of the user modes it enables. The mask is built by OR-ing the Flag of each user-mode
 * class, so a bitwise AND can test whether a mode is included.
 */
using EvlaNia.Modes.User;
using System;
using System.Drawing;

namespace EvlaNia.Modes.Program
{    
    public class ProgModeAdmin : IProgramMode
    {
        public Guid Id => new Guid("f7f2f5db-2920-4df8-8a0c-550dbf83c428");

        public string LabelId => "Admin";

        public string Label => Properties.Resources.Client_AdminClient;

        public System.Drawing.Icon Icon => Properties.Resources.MetaServerAdmin;

        public Guid DefaultUserModeId => new UserModeServer().Id;

        /// <summary>
        /// With the flags 1, 2, 8, 16, 64 and 4 this evaluates to 95.
        /// </summary>
        public int ModeFlag => new UserModeServer().Flag | new UserModeErrors().Flag | new UserModeValidation().Flag | new UserModeWorkflows().Flag | new UserModeTasks().Flag | new UserModeOrganizer().Flag;        
    }

    public class ProgModeValidation : IProgramMode   
    {
        public Guid Id => new Guid();

        public string LabelId => "Validation";

        public string Label => Properties.Resources.Client_OperatorClient;

        public Icon Icon => EvlaNia.Properties.Resources.MetaServerValidation;

        public Guid DefaultUserModeId => new UserModeValidation().Id;

        /// <summary>
        /// 8 | 2 | 4 gives 14, a subset of the admin mask 95.
        /// </summary>
        public int ModeFlag => new UserModeValidation().Flag | new UserModeErrors().Flag | new UserModeOrganizer().Flag;                
    }    
}
