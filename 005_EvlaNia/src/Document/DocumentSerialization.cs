/*
 * Defines four settings records that persist through TextSerializer and TextDeserializer, each
 * under a fixed TypeId, label and category. Serialize writes a version number first and then the
 * fields in a fixed order; Deserialize reads the version and, for each known one, reads the fields
 * back in that order into a new instance, throwing DeserializeException for any other. Older
 * layouts stay readable, with absent fields taking defaults and retired fields read and dropped.
 * WorkflowStatus can also be built from a workflow definition, giving each action an initial state
 * and pushing a pending state forward from import actions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaltaVik;
using MiroNor;
using EvlaNia.Actions;
using EvlaNia.Document;
using EvlaNia.Document.History;
using EvlaNia.Properties;
using RaltaVik.Exceptions;

namespace EvlaNia.Document
{
    /// <summary>
    /// Records one validation outcome: who ran it, the result, any error, and which body,
    /// attachments, links and export files were selected.
    /// </summary>
    public class Validated : ISerializable
    {
        public Guid TypeId { get { return new Guid("{53961491-C15C-4AFA-BB64-99F7A24EF337}"); } }
        public string Label { get { return "Validated"; } }
        public string Category { get { return "Settings"; } }

        public string ComputerName = string.Empty;
        public string UserName = string.Empty;
        /// <summary>
        /// Defaults to Valid, so both public constructors produce a Valid result.
        /// </summary>
        public ValidatedType ValidatedAs { get; set; } = ValidatedType.Valid;
        public int ErrorNumber = 0;
        public string ErrorMessage = string.Empty;
        public string[] ErrorException = new string[] { };
        public bool SelectedBody = false;
        public int[] SelectedAttachments = new int[] { };
        public Link[] SelectedLinks = new Link[] { };
        public FileForExport[] FilesForExport = new FileForExport[] { };

        /// <summary>
        /// Values are stored as their int codes, so renumbering a member would change how existing
        /// saved records read back.
        /// </summary>
        public enum ValidatedType
        {
            Valid = 1,
            ValidateSkipped = 2,
            Deleted = 3,
            InvalidFile = 4,
            Rejected = 5
        }

        public Validated() : base()
        {
        }

        /// <summary>
        /// Sets only who and the error; ValidatedAs stays Valid and every selection stays empty.
        /// </summary>
        public Validated(string computerName, string userName, int errorNumber, string errorMessage) : base()
        {
            ComputerName = computerName;
            UserName = userName;
            ErrorNumber = errorNumber;
            ErrorMessage = errorMessage;
            ErrorException = new string[] { };
        }
        /// <summary>
        /// Takes every field at once; only Deserialize calls it.
        /// </summary>
        private Validated(string computerName, string userName, ValidatedType validatedAs, int errorNumber, string errorMessage,
            string[] errorException, bool selectedBody, int[] selectedAttachments, Link[] selectedLinks, FileForExport[] filesForExport)
            : base()
        {
            ComputerName = computerName;
            UserName = userName;
            ValidatedAs = validatedAs;
            ErrorNumber = errorNumber;
            ErrorMessage = errorMessage;
            ErrorException = errorException;
            SelectedBody = selectedBody;
            SelectedAttachments = selectedAttachments;
            SelectedLinks = selectedLinks;
            FilesForExport = filesForExport;
        }

        /// <summary>
        /// Returns a new instance and leaves this one's fields unchanged.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            switch (version)
            {
                case 2:
                    // C# evaluates arguments left to right, so the reads follow the written field
                    // order. Version 2 had no exception lines, so an empty array fills that slot.
                    return new Validated(reader.ReadString(), reader.ReadString(), (ValidatedType)reader.ReadInt32(),
                        reader.ReadInt32(), reader.ReadString(), new string[] { }, reader.ReadBoolean(),
                        reader.ReadArrayInt32s(), reader.ReadArray<Link>(), reader.ReadArray<FileForExport>());

                case 3:
                    // Version 3 adds the exception lines right after ErrorMessage, the same
                    // position Serialize writes them in.
                    return new Validated(reader.ReadString(), reader.ReadString(), (ValidatedType)reader.ReadInt32(),
                        reader.ReadInt32(), reader.ReadString(), reader.ReadArrayStrings(), reader.ReadBoolean(),
                        reader.ReadArrayInt32s(), reader.ReadArray<Link>(), reader.ReadArray<FileForExport>());
                default:
                    throw new DeserializeException(GetType(), version);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            // Always writes the newest layout, version 3.
            writer.Write(3); // version
            writer.Write(ComputerName);
            writer.Write(UserName);
            writer.Write((int)ValidatedAs);
            writer.Write(ErrorNumber);
            writer.Write(ErrorMessage);
            writer.Write(ErrorException);
            writer.Write(SelectedBody);
            writer.Write(SelectedAttachments);
            writer.Write(SelectedLinks);
            writer.Write(FilesForExport);
        }
    }
    /// <summary>
    /// Holds one ActionsState per workflow action, matched by position in the definition's Actions
    /// array.
    /// </summary>
    public class WorkflowStatus : ISerializable
    {
        public Guid TypeId { get { return new Guid("{2213ABEC-C9F2-4EFA-A007-6A592F6C8D67}"); } }
        public string Label { get { return "Workflow Status"; } }
        public string Category { get { return "Settings"; } }

        public ActionsState[] ActionsStates = new ActionsState[] { };

        /// <summary>
        /// Makes two passes: the first sets each action's starting state, the second turns actions
        /// downstream of later import actions back from Done to Pending.
        /// </summary>
        public WorkflowStatus(WorkflowDefinition workflowDefinition)
        {
            int count = workflowDefinition.Actions.Length;
            ActionsStates = new ActionsState[count];
            for (int i = 0; i < count; i++)
            {
                // Import-settings actions start Done; every other action starts Waiting.
                ActionsStates[i] = new ActionsState()
                {
                    State = (workflowDefinition.Actions[i] is IImportActionSettings ? ActionState.Done : ActionState.Waiting)
                };
            }
            // Starts at 1, so the first action never propagates even when it is an import action.
            // Example: three import actions, the second with offset 1: all start Done; at i = 1
            // index 2 becomes Pending, giving Done, Done, Pending.
            for (int i = 1; i < count; i++)
            {
                var setup = workflowDefinition.Actions[i] as IImportActionSettings;
                if (setup != null)
                {
                    foreach (int[] offsets in workflowDefinition.Actions[i].NextActionOffsets)
                        ChangeNextActions(workflowDefinition, ActionsStates, i, offsets, ActionState.Done, ActionState.Pending);
                }
            }
        }
        /// <summary>
        /// Offsets are relative to currentActionIndex and must land inside states. Only states
        /// equal to from are changed, and a changed state no longer equals from, so each action
        /// flips at most once and recursion ends even when offsets loop back, as long as from and
        /// to differ. Waiting actions stop the spread when from is Done.
        /// </summary>
        void ChangeNextActions(WorkflowDefinition workflowDefinition, ActionsState[] states, int currentActionIndex,
            IEnumerable<int> nextActionOffsets, ActionState from, ActionState to)
        {
            foreach (int offset in nextActionOffsets)
            {
                int index = currentActionIndex + offset;
                if (from == states[index].State)
                {
                    states[index].State = to;
                    foreach (int[] offsets in workflowDefinition.Actions[index].NextActionOffsets)
                        ChangeNextActions(workflowDefinition, states, index, offsets, from, to);
                }
            }
        }

        /// <summary>
        /// Leaves ActionsStates empty; Deserialize uses it to build the loaded instance.
        /// </summary>
        public WorkflowStatus()
        {
        }

        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            switch (version)
            {
                // Version 0 stored a count followed by (state, string) pairs; DeserializeOldStates
                // keeps the states and drops the strings.
                case 0:
                    return new WorkflowStatus()
                    {
                        ActionsStates = DeserializeOldStates(reader)
                    };
                case 1:
                    // Version 1 has one int before the array that is read and ignored.
                    reader.ReadInt32();
                    return new WorkflowStatus()
                    {
                        ActionsStates = reader.ReadArray<ActionsState>()
                    };
                default:
                    throw new DeserializeException(GetType(), version);
            }
        }

        /// <summary>
        /// Reads the count first and sizes the array from it; a count of zero gives an empty array
        /// with no further reads.
        /// </summary>
        private static ActionsState[] DeserializeOldStates(TextDeserializer reader)
        {
            ActionsState[] list = new ActionsState[reader.ReadInt32()];
            for (int i = 0; i < list.Length; i++)
            {
                list[i] = new ActionsState()
                {
                    State = (ActionState)reader.ReadInt32()
                };
                reader.ReadString();
            }

            return list;
        }

        public void Serialize(TextSerializer writer)
        {
            writer.Write(1); // version
            // Placeholder for the int that version 1 skips on read, keeping the layout intact.
            writer.Write(-1);
            writer.Write(ActionsStates);
        }
    }
    /// <summary>
    /// Pairs a display name with a mail address.
    /// </summary>
    public class EmailAddress : ISerializable
    {
        public Guid TypeId { get { return new Guid("{9D155DBE-7FAA-4209-A82C-C67883397D2D}"); } }
        public string Label { get { return "Email Address"; } }
        public string Category { get { return "Settings"; } }

        public string DisplayName = string.Empty;
        public string Address = string.Empty;

        public EmailAddress()
        {
        }
        /// <summary>
        /// Copies both parts from a Rebex MIME header address.
        /// </summary>
        public EmailAddress(Rebex.Mime.Headers.MailAddress address)
        {
            DisplayName = address.DisplayName;
            Address = address.Address;
        }
        public EmailAddress(string displayName, string address) : base()
        {
            DisplayName = displayName;
            Address = address;
        }
        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            switch (version)
            {
                // The only layout: display name, then address.
                case 0: return new EmailAddress(reader.ReadString(), reader.ReadString());
                default: throw new DeserializeException(GetType(), version);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            writer.Write(0); // version
            writer.Write(DisplayName);
            writer.Write(Address);
        }
    }

    /// <summary>
    /// Connection and filtering settings for an IMAP mailbox, stored across seven layout versions.
    /// </summary>
    public class ImapServer : ISerializable
    {
        public Guid TypeId { get { return new Guid("{11E190C8-12CD-4335-9B07-9CC8540E8FE8}"); } }
        public string Label { get { return "IMAP Server"; } }
        public string Category { get { return "Settings"; } }

        public int Authentication = 0;
        public string InboxName = string.Empty;
        public string Url = string.Empty;
        public string Mailbox = string.Empty;
        public int Security = 0;
        public int Port = 0;
        public string UserName = string.Empty;
        public string Password = string.Empty;
        /// <summary>
        /// Only version 2 fills this; Serialize never writes it, so a version 2 record loads with
        /// WatchedFolder at its default.
        /// </summary>
        private string m_DeprecatedWatchedFolder = string.Empty;
        /// <summary>
        /// The default applies to records from versions 0 to 2, which carry no WatchedFolder.
        /// </summary>
        public string WatchedFolder = "Inbox";
        public string Whitelist = string.Empty;

        public ImapServer() : base()
        {
        }
        public ImapServer(string inboxName, string url, int security, int port, string userName, string password)
            : base()
        {
            InboxName = inboxName;
            Url = url;
            Security = security;
            Port = port;
            UserName = userName;
            Password = password;
        }

        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            switch (version)
            {
                // Version 0 holds only the core connection fields; Authentication, Mailbox and
                // Whitelist keep their defaults.
                case 0: return new ImapServer()
                {
                    InboxName = reader.ReadString(), Url = reader.ReadString(),
                    Security = reader.ReadInt32(), Port = reader.ReadInt32(),
                    UserName = reader.ReadString(), Password = reader.ReadPassword()
                };
                case 1:
                {
                    var server = new ImapServer()
                    {
                        InboxName = reader.ReadString(), Url = reader.ReadString(),
                        Security = reader.ReadInt32(), Port = reader.ReadInt32(),
                        UserName = reader.ReadString(), Password = reader.ReadPassword()
                    };
                    // Version 1 stored one extra boolean after the password; it is read to keep
                    // the stream aligned and then dropped.
                    reader.ReadBoolean();
                    return server;
                }
                case 2: return new ImapServer()
                {
                    InboxName = reader.ReadString(), Url = reader.ReadString(),
                    Security = reader.ReadInt32(), Port = reader.ReadInt32(),
                    UserName = reader.ReadString(), Password = reader.ReadPassword(),
                    m_DeprecatedWatchedFolder = reader.ReadString()
                };
                // From version 3 on, the folder string is read into WatchedFolder itself.
                case 3: return new ImapServer()
                {
                    InboxName = reader.ReadString(), Url = reader.ReadString(),
                    Security = reader.ReadInt32(), Port = reader.ReadInt32(),
                    UserName = reader.ReadString(), Password = reader.ReadPassword(),
                    WatchedFolder = reader.ReadString()
                };
                // Version 4 puts Authentication before every other field.
                case 4: return new ImapServer()
                {
                    Authentication = reader.ReadInt32(), InboxName = reader.ReadString(), Url = reader.ReadString(),
                    Security = reader.ReadInt32(), Port = reader.ReadInt32(),
                    UserName = reader.ReadString(), Password = reader.ReadPassword(),
                    WatchedFolder = reader.ReadString()
                };
                // Version 5 inserts Mailbox right after Url.
                case 5: return new ImapServer()
                {
                    Authentication = reader.ReadInt32(), InboxName = reader.ReadString(), Url = reader.ReadString(), Mailbox = reader.ReadString(),
                    Security = reader.ReadInt32(), Port = reader.ReadInt32(),
                    UserName = reader.ReadString(), Password = reader.ReadPassword(),
                    WatchedFolder = reader.ReadString()
                };
                // Version 6 appends Whitelist and is the layout Serialize writes.
                case 6: return new ImapServer()
                {
                    Authentication = reader.ReadInt32(), InboxName = reader.ReadString(), Url = reader.ReadString(), Mailbox = reader.ReadString(),
                    Security = reader.ReadInt32(), Port = reader.ReadInt32(),
                    UserName = reader.ReadString(), Password = reader.ReadPassword(),
                    WatchedFolder = reader.ReadString(), Whitelist = reader.ReadString()
                };
                default: throw new DeserializeException(GetType(), version);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            writer.Write(6); // version
            writer.Write(Authentication);
            writer.Write(InboxName);
            writer.Write(Url);
            writer.Write(Mailbox);
            writer.Write(Security);
            writer.Write(Port);
            writer.Write(UserName);
            // The password goes through WritePassword, matched by ReadPassword in every version,
            // so it must not be written with plain Write.
            writer.WritePassword(Password);
            writer.Write(WatchedFolder);
            writer.Write(Whitelist);
        }
    }
}
