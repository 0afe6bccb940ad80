/*
 * Classifies a document as one of three email kinds chosen in the settings, checks that it fits
 * that kind and, when it does, fills the selected attachment indexes (and for the first kind the
 * selected links). ApplyAction first stores the chosen type and image file types on
 * Document.Classified. It then runs the matching check and, only if that passes, the matching
 * initializer. It returns Validated or Erroneous. Each initializer acts only on a ref array that
 * arrives null, so a selection made earlier is kept as it is.
 */
using MetaServer.Managers;
using EvlaNia.Actions.Classify;
using EvlaNia;
using static EvlaNia.Activation.LicenseInfo;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using System;
using System.Linq;
using Rebex.Mail;
using System.IO;
using System.Collections.Generic;

namespace MetaServer.Actions.Actions
{
    internal class ClassifyAction : ProcessAction
    {
        public ClassifyAction(ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause) : base(new ClassifySettings(), serverInfo, queueStatus, delayMilliseconds, pause, MsModule.MetaServer) { ; }

        internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref string[] selectedLinks, ref int delaySeconds)
        {
            ClassifySettings settings = (ClassifySettings)ActionSettings;

            // The stored document type is the setting value plus one, so an EmailType setting of 0
            // is stored as 1.
            Document.Classified.DocumentType = settings.EmailType + 1;
            Document.Classified.ImageFileTypes = settings.ImageFileTypes;

            bool isValidClassification = false;

            // A setting value that matches none of these cases leaves isValidClassification false,
            // so the document comes back Erroneous.
            switch (settings.EmailType)
            {
                case (int)EmailType.SnapToMail:
                    isValidClassification = IsSnapToMail(settings);
                    break;
                case (int)EmailType.Nfe:
                    isValidClassification = IsNfe(settings);
                    break;
                case (int)EmailType.Generic:
                    isValidClassification = HasSelectedImage(settings);
                    break;
            }
            // Selections are built only after the check passes; a failing document leaves the ref
            // arrays exactly as they came in.
            if (isValidClassification)
            {
                switch (settings.EmailType)
                {
                    case (int)EmailType.SnapToMail:
                        InitSnapToMail(ref selectedAttachmentIndexes, ref selectedLinks);
                        break;
                    case (int)EmailType.Nfe:
                        InitNfe(ref selectedAttachmentIndexes);
                        break;
                    case (int)EmailType.Generic:
                        InitFilesOfSelectedTypes(ref selectedAttachmentIndexes, settings.ImageFileTypes);
                        break;
                }
            }
            return isValidClassification ? (int)ProcessedAs.Validated : (int)ProcessedAs.Erroneous;
        }

        private bool IsSnapToMail(ClassifySettings settings)
        {
            return SnapToMail.IsValidEmail(DocumentEmailDirectory, Document.Email);
        }

        private bool IsNfe(ClassifySettings settings)
        {
            // The length test is needed because All over an empty array is true; without it an
            // email with no attachments would count as NFe.
            return 0 < Document.Email.Attachments.Length && Document.Email.Attachments.All(attachment => { return attachment.IsNfeXml(DocumentEmailDirectory); });
        }

        private bool HasSelectedImage(ClassifySettings settings)
        {
            // Either source is enough: one matching email attachment or one matching disk file
            // makes the classification valid.
            return (0 < Document.Email.Attachments.Length && Document.Email.Attachments.Any(attachment => { return attachment.IsOfImageFileType(settings.ImageFileTypes); })) ||
                (0 < Document.DiskDocument.DiskFiles.Length && Document.DiskDocument.DiskFiles.Any(file => { return file.IsOfImageFileType(settings.ImageFileTypes); }));
        }

        private void InitSnapToMail(ref int[] selectedAttachmentIndexes, ref string[] selectedLinks)
        {
            if (null == selectedAttachmentIndexes)
            {
                // The card size is taken from the first attachment read while both values are
                // still zero, so a later attachment fills it only if earlier ones reported 0 by 0.
                double cardHeight = 0;
                double cardWidth = 0;
                List<int> list = new List<int>();
                for (int index = 0; index < Document.Email.Attachments.Length; index++)
                {
                    // Each attachment has its own try, so a failing one is logged and left out
                    // while the rest go on; with attachments 0, 1 and 2 and a failure on 1, the
                    // result is [0, 2].
                    try
                    {
                        EmailAttachment attachment = Document.Email.Attachments[index];
                        DateTime attachmentCreated;
                        string attachmentType;
                        attachmentCreated = SnapToMail.AttachmentInformation(attachment, out attachmentType, out double attachmentHeight, out double attachmentWidth);
                        if (0 == cardHeight && 0 == cardWidth)
                        {
                            cardHeight = attachmentHeight;
                            cardWidth = attachmentWidth;
                        }
                        attachment.SnapToMail = new SnapToMail(attachmentCreated, attachmentType, attachmentHeight, attachmentWidth, string.Empty, string.Empty);
                        list.Add(index);
                    }
                    catch (Exception exception)
                    {
                        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "AddAttachment", exception, Document);
                    }
                }
                selectedAttachmentIndexes = list.ToArray();
                // Header details are read in a separate try, so a failure here is logged but the
                // attachment indexes already assigned stay in place.
                try
                {
                    DateTime headerCreated = SnapToMail.HeaderInformation(DocumentEmailDirectory, Document.Email, out string attendant, out string attendee, out string place);
                    Document.Email.Header.SnapToMail = new SnapToMail(headerCreated, attendant, cardHeight, cardWidth, attendee, place);
                }
                catch (Exception exception)
                {
                    LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "SnapToMail", exception, Document);
                }
            }
            if (null == selectedLinks)
            {
                MailMessage mailMessage = new MailMessage();
                // The stored .eml file is loaded again with Rebex MailMessage to read the body
                // text.
                mailMessage.Load(Path.Combine(DocumentEmailDirectory, Document.Email.EmlFileName));
                if (mailMessage.HasBodyText)
                {
                    int indexFirst = mailMessage.BodyText.IndexOf("Place: https://maps.google.com/?q=", StringComparison.CurrentCulture);
                    if (-1 != indexFirst)
                    {
                        // Skipping the 7 characters of "Place: " makes the substring start at the
                        // https address.
                        indexFirst += 7;
                        int indexLast = mailMessage.BodyText.IndexOf("\n", indexFirst, StringComparison.CurrentCulture);
                        // The link is taken only when a newline follows it; a marker on the last
                        // line with no newline leaves selectedLinks null.
                        if (-1 != indexLast)
                        {
                            selectedLinks = new string[] { mailMessage.BodyText.Substring(indexFirst, indexLast - indexFirst).Trim(new char[] { ' ', '\r', '\n' }) };
                        }
                    }
                }
            }
        }

        private void InitNfe(ref int[] selectedAttachmentIndexes)
        {
            if (null == selectedAttachmentIndexes)
            {
                // The key pairs the display name with the index, so attachments sort by name and
                // duplicate names still get distinct keys, which keeps Add from throwing.
                System.Collections.Generic.SortedList<Tuple<string, int>, int> sortedList = new System.Collections.Generic.SortedList<Tuple<string, int>, int>();
                for (int index = 0; index < Document.Email.Attachments.Length; index++)
                {
                    sortedList.Add(Tuple.Create(Document.Email.Attachments[index].DisplayName, index), index);
                }
                // For example, attachments named "b.xml" at 0 and "a.xml" at 1 give [1, 0].
                selectedAttachmentIndexes = sortedList.Select(kvp => kvp.Value).ToArray();
            }
        }

        private void InitFilesOfSelectedTypes(ref int[] selectedAttachmentIndexes, int imageFileTypes)
        {
            if (null == selectedAttachmentIndexes)
            {
                System.Collections.Generic.SortedList<Tuple<string, int>, int> sortedList = new System.Collections.Generic.SortedList<Tuple<string, int>, int>();
                for (int index = 0; index < Document.Email.Attachments.Length; index++)
                {
                    // Only email attachments are listed here; disk files that made
                    // HasSelectedImage true add no index.
                    if (Document.Email.Attachments[index].IsOfImageFileType(imageFileTypes))
                    {
                        sortedList.Add(Tuple.Create(Document.Email.Attachments[index].DisplayName, index), index);
                    }
                }
                selectedAttachmentIndexes = sortedList.Select(kvp => kvp.Value).ToArray();
            }
        }
    }
}
