/*
 * Caches extraction results for a document in one side file, whose path comes from FileName: OCR
 * text, OCR information, byte blobs under Azure keys and processed PDF pages. Each typed Load and
 * Save pair builds an item type from the deskew and rotate flags plus a fixed base, and serializes
 * its key to bytes. It then passes these with the page index to LoadBytes or SaveBytes, which give
 * LoadBytesEx and SaveBytesEx a second try on failure. Those two walk a linked list of item
 * headers in the file. Saving unlinks matching entries and appends the new one, and loading
 * returns the first entry whose type, page and key match, so a Load must use the same item type
 * and key as its Save.
 */
namespace EvlaNia.Actions.Extract.Extract
{
   using System;
   using System.IO;
   using System.Linq;
   using System.Threading;
   using Azure;
   using AzureForm;
   using DevExpress.Pdf;
   using RaltaVik;
   using RaltaVik.Extensions;
   using MiroNor;
   using EvlaNia.Document;
   using EvlaNia.OcrLib;

   public class ExtractData
   {
      const string Extension = ".XtrTxt";
      /// <summary>
      /// This is the number of extra attempts, so SaveBytes and LoadBytes try twice in all with a 2
      /// second pause between tries.
      /// </summary>
      const int RetryLimit = 1;

      /// <summary>
      /// Replaces one page of pdfFileName with its cached processed version, when one exists. A
      /// one-page PDF is overwritten by the cached page file after the processor is released. A
      /// longer PDF has the page at pageIndex removed, the cached page inserted at the same index,
      /// and is saved over itself. When nothing is cached, the method returns false and leaves the
      /// PDF untouched.
      /// </summary>
      public static bool LoadPdfPage(
         string browserFileName,
         string pdfFileName,
         int pageIndex,
         VrsPageProcessing pageProcessing,
         int jpegQuality,
         string tempDirectory)
      {
         var pdfPageFileName = TempFileName(tempDirectory);
         try
         {
            if (LoadPdfPage(FileName(browserFileName), pdfPageFileName, pageIndex, pageProcessing, jpegQuality))
            {
               bool single=false;
               using (var completeDocument = new PdfDocumentProcessor())
               {
                  completeDocument.LoadDocument(pdfFileName);
                  if (1 == completeDocument.Document.Pages.Count)
                  {
                     single = true;
                  }
                  else
                  {
                     completeDocument.Document.Pages.RemoveAt(pageIndex);

                     using (var newPdfPage = new PdfDocumentProcessor())
                     {
                        newPdfPage.LoadDocument(pdfPageFileName);
                        completeDocument.Document.Pages.Insert(pageIndex, newPdfPage.Document.Pages[0]);
                        completeDocument.SaveDocument(pdfFileName);
                     }
                  }
               }

               if (single)
               {
                  Utilities.CopyFile(pdfPageFileName, pdfFileName, true);
               }
               return true;
            }
         }
         finally
         {
            // This runs on every path, including the false return and exceptions, so the
            // fixed-name temp file is removed each time.
            Utilities.DeleteFile(pdfPageFileName);
         }
         return false;
      }

      /// <summary>
      /// Only deskewed or rotated pages are cached: the flags give 1, 2 or 3, and 0 returns false
      /// without opening the file. Adding 7 gives item types 8 to 10. The JPEG quality bytes act as
      /// the key, so a page cached at one quality is not found at another.
      /// </summary>
      public static bool LoadPdfPage(
         string xtrTxtFileName,
         string pagePdfFileName,
         int pageIndex,
         VrsPageProcessing pageProcessing,
         int jpegQuality)
      {
         var itemType = (pageProcessing.Deskewed ? 1 : 0)
            + (pageProcessing.Rotated ? 2 : 0);
         if (0  == itemType)
            return false;
         itemType += 7;
         var bytes = LoadBytes(xtrTxtFileName, pageIndex, itemType,
            BitConverter.GetBytes(jpegQuality));
         if (null != bytes)
         {
            File.WriteAllBytes(pagePdfFileName, bytes);
            return true;
         }
         return false;
      }

      /// <summary>
      /// This entry is stored once per file, under page 0 with item type 23, and is matched by the
      /// serialized key.
      /// </summary>
      public static byte[] LoadAzureSummaryData(
         string browserFileName,
         Format.AzureAISummarize.SummarizeDataKey summarizeDataKey)
      {
         var itemType = 23;
         return LoadBytes(FileName(browserFileName), 0, itemType, KeyBytes(summarizeDataKey));
      }

      public static byte[] LoadAzureFormData(
         string browserFileName,
         VrsPageProcessing pageProcessing,
         AzureFormDataKey azureFormDataKey)
      {
         // The flags give item types 19 to 22, and the page is always 0.
         var itemType = (pageProcessing.Deskewed ? 1 : 0)
            + (pageProcessing.Rotated ? 2 : 0)
            + 19;
         return LoadBytes(FileName(browserFileName), 0, itemType, KeyBytes(azureFormDataKey));
      }

      public static byte[] LoadAzureDataPage(
         string browserFileName,
         int pageIndex,
         VrsPageProcessing pageProcessing,
         AzureDataKey azureDataKey)
      {
         // The flags give item types 15 to 18, stored for each page.
         var itemType = (pageProcessing.Deskewed ? 1 : 0)
            + (pageProcessing.Rotated ? 2 : 0)
            + 15;
         return LoadBytes(FileName(browserFileName), pageIndex, itemType, KeyBytes(azureDataKey));
      }

      public static OcrText LoadTextPage(
         string browserFileName,
         int pageIndex,
         VrsPageProcessing pageProcessing,
         EvlaNia.Actions.Extract.Extract.Azure.ExtractPdfPageSettings pageSettings)
      {
         // The flags give item types 11 to 14, while the Text overload below uses 0 to 3, so both
         // kinds of text can sit side by side for one page. The method returns null when nothing
         // matches.
         var itemType = (pageProcessing.Deskewed ? 1 : 0)
            + (pageProcessing.Rotated ? 2 : 0)
            + 11;
         var bytes = LoadBytes(FileName(browserFileName), pageIndex, itemType, KeyBytes(pageSettings));
         if (null != bytes)
         {
            return TextDeserializer.FromBytes<OcrText>(bytes);
         }
         return null;
      }

      public static OcrText LoadTextPage(
         string browserFileName,
         int pageIndex,
         VrsPageProcessing pageProcessing,
         EvlaNia.Actions.Extract.Extract.Text.ExtractPdfPageSettings pageSettings)
      {
         var itemType = (pageProcessing.Deskewed ? 1 : 0)
            + (pageProcessing.Rotated ? 2 : 0);
         var bytes = LoadBytes(FileName(browserFileName), pageIndex, itemType, KeyBytes(pageSettings));
         if (null != bytes)
         {
            return TextDeserializer.FromBytes<OcrText>(bytes);
         }
         return null;
      }

      public static OcrInformation LoadOcrInfoPage(
         string browserFileName,
         int pageIndex,
         VrsPageProcessing pageProcessing,
         EvlaNia.Actions.Extract.Extract.Azure.ExtractPdfPageSettings pageSettings)
      {
         // Both OCR information overloads use item types 4 to 7, so Azure and Text entries are
         // told apart only by their serialized settings bytes.
         var itemType = (pageProcessing.Deskewed ? 1 : 0)
            + (pageProcessing.Rotated ? 2 : 0)
            + 4;
         var bytes = LoadBytes(FileName(browserFileName), pageIndex, itemType, KeyBytes(pageSettings));
         if (null != bytes)
         {
            return TextDeserializer.FromBytes<OcrInformation>(bytes);
         }
         return null;
      }

      public static OcrInformation LoadOcrInfoPage(
         string browserFileName,
         int pageIndex,
         VrsPageProcessing pageProcessing,
         EvlaNia.Actions.Extract.Extract.Text.ExtractPdfPageSettings pageSettings)
      {
         var itemType = (pageProcessing.Deskewed ? 1 : 0)
            + (pageProcessing.Rotated ? 2 : 0)
            + 4;
         var bytes = LoadBytes(FileName(browserFileName), pageIndex, itemType, KeyBytes(pageSettings));
         if (null != bytes)
         {
            return TextDeserializer.FromBytes<OcrInformation>(bytes);
         }
         return null;
      }

      /// <summary>
      /// Copies each listed page into a one-page PDF in the temp file and caches it through
      /// SavePdfPage. pageProcessing is indexed by page index, not by position in pageIndexes, so
      /// it must cover the highest listed index.
      /// </summary>
      public static void SavePdfPages(string browserFileName, string pdfFileName,
         int[] pageIndexes, VrsPageProcessing[] pageProcessing, int jpegQuality, string tempDirectory)
      {
         using (var pdf = new PdfDocumentProcessor())
         {
            pdf.LoadDocument(pdfFileName);

            var pagePdfFileName = TempFileName(tempDirectory);
            try
            {
               foreach (var pageIndex in pageIndexes)
               {
                  using (var pagePdf = new PdfDocumentProcessor())
                  {
                     pagePdf.CreateEmptyDocument(pagePdfFileName);
                     pagePdf.Document.Pages.Add(pdf.Document.Pages[pageIndex]);
                     pagePdf.SaveDocument(pagePdfFileName);
                  }

                  SavePdfPage(FileName(browserFileName),
                     pagePdfFileName, pageIndex, pageProcessing[pageIndex], jpegQuality);
               }
            }
            finally
            {
               Utilities.DeleteFile(pagePdfFileName);
            }
         }         
      }

      /// <summary>
      /// Mirrors the five-argument LoadPdfPage: same item types 8 to 10, same JPEG quality key, and
      /// nothing is written for a page with neither flag set.
      /// </summary>
      public static void SavePdfPage(
         string xtrTxtFileName,
         string pagePdfFileName,
         int pageIndex,
         VrsPageProcessing pageProcessing,
         int jpegQuality)
      {
         var itemType = (pageProcessing.Deskewed ? 1 : 0)
            + (pageProcessing.Rotated ? 2 : 0);
         if (0  == itemType)
            return;
         itemType += 7;
         SaveBytes(xtrTxtFileName, pageIndex, itemType, 
            File.ReadAllBytes(pagePdfFileName), BitConverter.GetBytes(jpegQuality));
      }

      public static void SaveAzureSummaryData(
         string browserFileName,
         Format.AzureAISummarize.SummarizeDataKey azureFormDataKey,
         byte[] bytes)
      {
         var itemType = 23;
         SaveBytes(FileName(browserFileName), 0, itemType, bytes, KeyBytes(azureFormDataKey));
      }

      public static void SaveAzureFormData(
         string browserFileName,
         VrsPageProcessing pageProcessing,
         AzureFormDataKey azureFormDataKey,
         byte[] bytes)
      {
         var itemType = (pageProcessing.Deskewed ? 1 : 0)
            + (pageProcessing.Rotated ? 2 : 0)
            + 19;
         SaveBytes(FileName(browserFileName), 0, itemType, bytes, KeyBytes(azureFormDataKey));
      }

      public static void SaveAzureDataPage(
         string browserFileName,
         int pageIndex,
         VrsPageProcessing pageProcessing,
         AzureDataKey azureDataKey,
         byte[] bytes)
      {
         var itemType = (pageProcessing.Deskewed ? 1 : 0)
            + (pageProcessing.Rotated ? 2 : 0)
            + 15;
         SaveBytes(FileName(browserFileName), pageIndex, itemType, bytes, KeyBytes(azureDataKey));
      }

      public static void SaveTextPage(
         string browserFileName,
         int pageIndex,
         VrsPageProcessing pageProcessing,
         EvlaNia.Actions.Extract.Extract.Azure.ExtractPdfPageSettings pageSettings,
         OcrText ocrText)
      {
         var itemType = (pageProcessing.Deskewed ? 1 : 0)
            + (pageProcessing.Rotated ? 2 : 0)
            + 11;
         SaveBytes(FileName(browserFileName), pageIndex, itemType,
            TextSerializer.ToBytes(ocrText), KeyBytes(pageSettings));
      }

      public static void SaveTextPage(
         string browserFileName,
         int pageIndex,
         VrsPageProcessing pageProcessing,
         EvlaNia.Actions.Extract.Extract.Text.ExtractPdfPageSettings pageSettings,
         OcrText ocrText)
      {
         var itemType = (pageProcessing.Deskewed ? 1 : 0)
            + (pageProcessing.Rotated ? 2 : 0);
         SaveBytes(FileName(browserFileName), pageIndex, itemType,
            TextSerializer.ToBytes(ocrText), KeyBytes(pageSettings));
      }

      public static void SaveOcrInfoPage(
         string browserFileName,
         int pageIndex,
         VrsPageProcessing pageProcessing,
         EvlaNia.Actions.Extract.Extract.Azure.ExtractPdfPageSettings pageSettings,
         OcrInformation ocrInformation)
      {
         var itemType = (pageProcessing.Deskewed ? 1 : 0)
            + (pageProcessing.Rotated ? 2 : 0)
            + 4;
         SaveBytes(FileName(browserFileName), pageIndex, itemType,
            TextSerializer.ToBytes(ocrInformation), KeyBytes(pageSettings));
      }

      public static void SaveOcrInfoPage(
         string browserFileName,
         int pageIndex,
         VrsPageProcessing pageProcessing,
         EvlaNia.Actions.Extract.Extract.Text.ExtractPdfPageSettings pageSettings,
         OcrInformation ocrInformation)
      {
         var itemType = (pageProcessing.Deskewed ? 1 : 0)
            + (pageProcessing.Rotated ? 2 : 0)
            + 4;
         SaveBytes(FileName(browserFileName), pageIndex, itemType,
            TextSerializer.ToBytes(ocrInformation), KeyBytes(pageSettings));
      }

      public static void SaveBytes(string xtrTxtFileName, int pageIndex, int itemType,
         byte[] itemBytes, byte[] settingsBytes= null)
      {
         // There are at most two attempts: the first failure waits 2 seconds and retries, the
         // second rethrows, and break leaves the loop after a success.
         for (int i = RetryLimit; i >= 0; i--)
         {
            try
            {
               SaveBytesEx(xtrTxtFileName, pageIndex, itemType, itemBytes, settingsBytes);
            }
            catch
            {
               if (0 != i)
               {
                  Thread.Sleep(2 * 1000); //2 seconds
                  continue;
               }
               throw;
            }
            break;
         }
      }

      /// <summary>
      /// The file is all ASCII. It starts with a 9 byte signature and an 11 byte offset of the
      /// first header (10 digits plus CR), followed by a linked list of items. Each item header
      /// holds an 11 byte offset to the next header, a 3 byte item type and a 5 byte page index.
      /// These are followed by an optional 11 byte settings length with the settings bytes and a
      /// CR, then an 11 byte item length with the item bytes and a CR. A header whose next offset
      /// is all zeros ends the list, and new items are written there.
      /// </summary>
      public static void SaveBytesEx(string xtrTxtFileName, int pageIndex, int itemType,
         byte[] itemBytes, byte[] settingsBytes= null)
      {
         // The open is outside the inner try, so a file held elsewhere under FileShare.None throws
         // to SaveBytes for a retry and does not reset the file.
         using (var stream = new FileStream(xtrTxtFileName,
            FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None))
         {
            long lastItemHeaderOffset;
            try
            {
               var signature = ReadString(stream, 9);
               if ("XtrTxt02\r" != signature)
                  throw new Exception();

               // Holds the position of the pointer that leads to the current header. It starts at
               // the offset field at position 9, so unlinking the first item rewrites that field.
               var itemPreviousHeaderOffsetQuestionOffset = stream.Position;
               var headerOffset = ReadString(stream, 11);

               // Convert.ToInt64 accepts the trailing CR as white space, so "0000000020\r" gives
               // 20.
               stream.Position = Convert.ToInt64(headerOffset); //->Header
               while (true)
               {
                  lastItemHeaderOffset = stream.Position;
                  var nextHeaderOffset = ReadString(stream, 11);
                  if (("0000000000\r" == nextHeaderOffset))
                     break;

                  // An item with the same type and page is replaced when no settings are given, or
                  // when its stored settings bytes equal the new ones. Items under other settings
                  // stay.
                  if (ReadInt32(stream, 3) == itemType && ReadInt32(stream, 5) == pageIndex)
                  {
                     bool replace = true;
                     if (null != settingsBytes)
                     {
                        var settingsBytesLength = ReadInt32(stream, 11);
                        var existingSettingsBytes = Read(stream, settingsBytesLength);
                        replace = settingsBytes.SequenceEqual(existingSettingsBytes);
                     }
                     if (replace)
                     {
                        //delete old item and insert it at the end of the file
                        stream.Position = itemPreviousHeaderOffsetQuestionOffset;
                        // Only the predecessor's pointer changes and the old bytes stay in the
                        // file unreferenced, so the file grows with each replacement.
                        Write(stream, nextHeaderOffset);
                     }
                  }
                  itemPreviousHeaderOffsetQuestionOffset = lastItemHeaderOffset;
                  stream.Position = Convert.ToInt64(nextHeaderOffset); //->NextHeader
               }
            }
            catch
            {
               //file is corrupted, so reset it
               stream.SetLength(0);
               // Any failure during the walk ends up here and drops every stored item, including a
               // new empty file whose 9 byte signature read falls short. Offset 20 is the 9
               // signature bytes plus the 11 byte offset field, so the first header follows
               // straight after.
               Write(stream, "XtrTxt02\r"); //Signature
               Write(stream, string.Format("{0:D10}\r", 20)); //HeaderOffset

               lastItemHeaderOffset = stream.Position;
            }

            //write the new item at the end-of-list header
            stream.Position = lastItemHeaderOffset;

            // Overwrites the old terminator with the new item and writes a zero next offset first,
            // so the new item reads as the end of the list until the final patch. D2 and D4 fit
            // item types up to 99 and page indexes up to 9999, and the fixed widths the readers
            // use depend on that.
            Write(stream, string.Format("{0:D10}\r", 0)); //NextHeaderOffset
            Write(stream, string.Format("{0:D2}\r", itemType)); //ItemType
            Write(stream, string.Format("{0:D4}\r", pageIndex)); //PageIndex
            if (settingsBytes != null)
            {
               Write(stream, string.Format("{0:D10}\r", settingsBytes.Length));
               Write(stream, settingsBytes);
               Write(stream, "\r");
            }
            Write(stream, string.Format("{0:D10}\r", itemBytes.Length));
            Write(stream, itemBytes);
            Write(stream, "\r");

            var newHeaderOffset = stream.Position;

            // Writes a new terminator after the item, and its offset is then patched into the new
            // item's header.
            Write(stream, string.Format("{0:D10}\r", 0)); //NextHeaderOffset

            //Emend new item header pointer to the end-of-list header
            stream.Position = lastItemHeaderOffset;
            Write(stream, string.Format("{0:D10}\r", newHeaderOffset));
         }
      }

      /// <summary>
      /// Each key becomes bytes that are compared byte for byte with the stored settings. Any
      /// change in how a key type serializes therefore stops older entries from matching.
      /// </summary>
      static byte[] KeyBytes(Format.AzureAISummarize.SummarizeDataKey pageSettings)
      {
         return TextSerializer.ToBytes(pageSettings.DeepCopy<Format.AzureAISummarize.SummarizeDataKey>());
      }

      static byte[] KeyBytes(AzureFormDataKey pageSettings)
      {
         return TextSerializer.ToBytes(pageSettings.DeepCopy<AzureFormDataKey>());
      }

      static byte[] KeyBytes(AzureDataKey pageSettings)
      {
         return TextSerializer.ToBytes(pageSettings.DeepCopy<AzureDataKey>());
      }

      static byte[] KeyBytes(EvlaNia.Actions.Extract.Extract.Azure.ExtractPdfPageSettings pageSettings)
      {
         return TextSerializer.ToBytes(pageSettings.DeepCopy<EvlaNia.Actions.Extract.Extract.Azure.ExtractPdfPageSettings>());
      }

      static byte[] KeyBytes(EvlaNia.Actions.Extract.Extract.Text.ExtractPdfPageSettings pageSettings)
      {
         return TextSerializer.ToBytes(pageSettings.DeepCopy<EvlaNia.Actions.Extract.Extract.Text.ExtractPdfPageSettings>());
      }

      /// <summary>
      /// Uses the same two-attempt retry as SaveBytes, and returns null when a completed attempt
      /// finds nothing.
      /// </summary>
      static byte[] LoadBytes(string xtrTxtFileName, int pageIndex, int itemType,
         byte[] settingsBytes= null)
      {
         byte[] result = null;
         for (int i = RetryLimit; i >= 0; i--)
         {
            try
            {
               result = LoadBytesEx(xtrTxtFileName, pageIndex, itemType,settingsBytes);
            }
            catch
            {
               if (0 != i)
               {
                  Thread.Sleep(2 * 1000); //2 seconds
                  continue;
               }
               throw;
            }
            break;
         }
         return result;
      }

      /// <summary>
      /// Returns null when the file is missing, the signature differs, a parse or short read fails
      /// during the walk, or nothing matches. Only opening an existing file can throw.
      /// </summary>
      static byte[] LoadBytesEx(string xtrTxtFileName, int pageIndex, int itemType,
         byte[] settingsBytes= null)
      {
         if (!File.Exists(xtrTxtFileName))
            return null;

         using (var stream = new FileStream(xtrTxtFileName,
            FileMode.Open, FileAccess.Read, FileShare.None))
         {
            try
            {
               var signature = ReadString(stream, 9);
               if ("XtrTxt02\r" != signature)
                  throw new Exception();

               var headerOffset = ReadString(stream, 11);

               stream.Position = Convert.ToInt64(headerOffset); //->Header
               while (true)
               {
                  var nextHeaderOffset = ReadString(stream, 11);
                  if (("0000000000\r" == nextHeaderOffset))
                     break;

                  // After type and page, the next length-prefixed block holds the settings if the
                  // item was saved with settings, or the item itself if not. Without
                  // settingsBytes, that first block is returned as it is. With settingsBytes, the
                  // block is compared and, when equal, the following block is returned; for
                  // example, data D saved with settings S is returned by a lookup with S.
                  if (ReadInt32(stream, 3) == itemType && ReadInt32(stream, 5) == pageIndex)
                  {
                     var individualItemLength = ReadInt32(stream, 11);
                     var itemBytes = Read(stream, individualItemLength);
                     stream.Position++; //Skip \r
                     if (null == settingsBytes)
                     {
                        return itemBytes;
                     }
                     if (settingsBytes.SequenceEqual(itemBytes))
                     {
                        var itemBytesLength = ReadInt32(stream, 11);
                        return Read(stream, itemBytesLength);
                     }
                  }
                  stream.Position = Convert.ToInt64(nextHeaderOffset); //->NextHeader
               }
            }
            catch
            {
               //document corrupted
            }
         }
         return null;
      }

      static void Write(FileStream stream, string value)
      {
         Write(stream, System.Text.Encoding.ASCII.GetBytes(value));
      }

      static void Write(FileStream stream, byte[] bytes)
      {
         stream.Write(bytes, 0, bytes.Length);
      }

      /// <summary>
      /// Throws when the stream returns fewer bytes than requested, for example at end of file, and
      /// the file walkers treat that as corruption.
      /// </summary>
      static byte[] Read(FileStream stream, long byteCount)
      {
         var bytes = new byte[byteCount];
         if (bytes.Length != stream.Read(bytes, 0, bytes.Length))
            throw new Exception();
         return bytes;
      }

      static string ReadString(FileStream stream, int byteCount)
      {
         return System.Text.Encoding.ASCII.GetString(Read(stream, byteCount));
      }

      /// <summary>
      /// Parses fields such as "0008\r" to 8, because Convert.ToInt32 accepts the trailing CR as
      /// white space.
      /// </summary>
      static int ReadInt32(FileStream stream, int byteCount)
      {
         return Convert.ToInt32(ReadString(stream, byteCount));
      }

      static string TempFileName(string tempDirectory)
      {
         // Every call using the same directory gets the same name, and both callers delete the
         // file in finally.
         return Path.Combine(tempDirectory, "XtrTxt.pdf");
      }

      /// <summary>
      /// For a name ending in .pdf in any case, this first deletes the siblings that swap .pdf for
      /// .ExtractTxt and .XtrTxt. The empty check comes afterwards, since Path.GetExtension and ?.
      /// let a null name through. For example, "a.PDF" deletes "a.ExtractTxt" and "a.XtrTxt" and
      /// returns "a.PDF.XtrTxt".
      /// </summary>
      public static string FileName(string browserFileName)
      {
         if (".pdf" == Path.GetExtension(browserFileName)?.ToLower())
         {
            Utilities.DeleteFile(Path.ChangeExtension(browserFileName, ".ExtractTxt"));
            Utilities.DeleteFile(Path.ChangeExtension(browserFileName, Extension));
         }

         if (string.IsNullOrEmpty(browserFileName))
            throw new Exception("BrowserFileName is empty.");

         return browserFileName + Extension;
      }
   }
}
