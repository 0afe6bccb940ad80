/*
 * Deletes the pages named by the settings' page list from the first disk file's PDF and keeps
 * related data in step. That data is per-page processing, the word groups of field values, and the
 * page lists of separate documents held by the document manager. Pages go from the highest index
 * down, so each deletion leaves the lower indexes still to be deleted unchanged. The result is
 * written to a temp file and copied over the processed file. When no page is left, the method
 * returns 2 without rewriting the PDF.
 */
using DevExpress.Pdf;
using EvlaNia.Actions;
using EvlaNia.Actions.EditDeletePage;
using static EvlaNia.Activation.LicenseInfo;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using EvlaNia.Text;
using RaltaVik;
using RaltaVik.Extensions;
using System;
using System.Collections.Generic;
using MetaServer.Managers;
using System.IO;
using System.Linq;

namespace MetaServer.Actions.Actions
{
  //----------------------------------------------------------------------------
  class EditDeletePageAction : ProcessAction
  {
    //--------------------------------------------------------------------
    public EditDeletePageAction(
      ServerInfo serverInfo,
      QueueProgress queueStatus,
      int delayMilliseconds,
      RefBoolean pause) :
      base(new EditDeletePageSettings(), serverInfo, queueStatus, delayMilliseconds,
        pause, MsModule.Email)
    {
    }

    //--------------------------------------------------------------------
    internal override int ApplyAction(
      ref int validatedAs,
      ref int[] selectedAttachmentIndexes,
      ref string[] selectedLinks,
      ref int delaySeconds)
    {
      EditDeletePageSettings settings = (EditDeletePageSettings)ActionSettings;
      if (ImageFileFormat.Format.XFA == Document.FileFormat && ImageFileFormat.PdfFormat.Exact != Document.PdfFormat)
        throw new Exception("Unable to process XFA files.");
      if (0 < this.Document.DiskDocument.DiskFiles.Length)
        return Apply(settings);
      return 1;
    }

    //--------------------------------------------------------------------
    int Apply(EditDeletePageSettings settings)
    {
      DiskFile file = Document.DiskDocument.DiskFiles[0];
      string inputFile = System.IO.Path.Combine(DocumentProcessedDirectory, file.ProcessedFileName);
      // Fixed temp output name, cleared first so a leftover from an earlier run is not reused.
      string outputFile = System.IO.Path.Combine(DocumentActionTempDirectory, "1.pdf");
      Utilities.DeleteFile(outputFile);

      using (PdfDocumentProcessor pdfDocumentProcessor = new PdfDocumentProcessor())
      {
        pdfDocumentProcessor.LoadDocument(inputFile);
        int pageCount = pdfDocumentProcessor.Document.Pages.Count;
        // Descending order matters: for indexes {1,3}, page 3 is removed first, so page 1 still
        // has its original number.
        int[] pageIndexes = RaltaVik.NumberList.Evaluate(settings.PageList, pageCount).OrderByDescending(pageIndex => pageIndex).ToArray();
        foreach (int pageIndex in pageIndexes)
        {
          int pageNo = 1 + pageIndex;
          // Indexes outside the document are skipped; DeletePage takes the 1-based number.
          if (pageNo.IsWithin(1, pageCount))
          {
            Document.DeletePageProcessing(pageIndex);
            pdfDocumentProcessor.DeletePage(pageNo);
            // The document's field word groups are adjusted for the removed page index as well.
            new Block(new Line(AllWordGroups(Document.FieldValues))).DeletePageIndex(pageIndex);
          }
        }

        SeparateDocuments separateDocuments = Managers.DocumentManager.Instance.SeparateDocuments(Document.Id);
        List<SeparateDocument> separateDocs = new List<SeparateDocument>();
        foreach (SeparateDocument separateDocument in separateDocuments.Documents)
        {
          List<int> selectedPageIndexes = separateDocument.PageIndexes.ToList();
          List<int> selectedRotations = separateDocument.Rotations.ToList();
          // For each deleted index, in descending order: indexes below it are kept, indexes above
          // it move down by one, and the index itself is dropped, with rotations kept aligned.
          // Pages {0,1,2,3,4} with deletions 3 then 1 become {0,1,2,3}, then {0,1,2}.
          foreach (int selectedPageIndex in pageIndexes)
          {
            List<int> remainingPageIndexes = new List<int>();
            List<int> remainingRotations = new List<int>();
            for (int j = 0; j < selectedPageIndexes.Count; j++)
            {
              int spi = selectedPageIndexes[j];
              if (spi < selectedPageIndex)
              {
                remainingPageIndexes.Add(spi);
                remainingRotations.Add(selectedRotations[j]);
              }
              else if (spi > selectedPageIndex)
              {
                remainingPageIndexes.Add(spi - 1);
                remainingRotations.Add(selectedRotations[j]);
              }
            }
            selectedPageIndexes = remainingPageIndexes;
            selectedRotations = remainingRotations;
            new Block(new Line(AllWordGroups(separateDocument.FieldValues))).DeletePageIndex(selectedPageIndex);
          }
          // Separate documents that lost all their pages are dropped.
          if (0 < selectedPageIndexes.Count)
            separateDocs.Add(new SeparateDocument()
            {
              AttachmentIndex = separateDocument.AttachmentIndex,
              Name = separateDocument.Name,
              Extension = separateDocument.Extension,
              FieldValues = separateDocument.FieldValues,
              FileFormat = separateDocument.FileFormat,
              PdfFormat = separateDocument.PdfFormat,
              PageIndexes = selectedPageIndexes.ToArray(),
              Rotations = selectedRotations.ToArray()
            });
        }
        separateDocuments.Documents = separateDocs.ToArray();
        // Saved before the empty check, so separate documents are updated even when the method
        // returns 2.
        Managers.DocumentManager.Instance.SaveSeparateDocuments(Document.Id, separateDocuments);

        file.ProcessedPageCount = pdfDocumentProcessor.Document.Pages.Count;
        // Every page is gone: 2 is returned, and the processed file is not rewritten, although
        // page processing and separate documents were already changed.
        if (file.ProcessedPageCount == 0)
          return 2;

        pdfDocumentProcessor.SaveDocument(outputFile);
      }
      // Replaces the processed file only after the trimmed PDF was saved.
      Utilities.CopyFile(outputFile, inputFile, true);
      return 1;
    }

    //-------------------------------------------------------------------
    static List<WordGroup> AllWordGroups(IDictionary<Guid, FieldValue> documentFieldValues)
    {
      // Collects each sized word group across all field values once; Contains skips groups already
      // collected.
      List<WordGroup> wordGroups = new List<WordGroup>();
      foreach (WordGroup wordGroup in from documentFieldValue in documentFieldValues.Values
                                      from line in documentFieldValue.Value.Lines
                                      from wordGroup in line.WordGroups
                                      where wordGroup.HasSize && !wordGroups.Contains(wordGroup)
                                      select wordGroup)
      {
        wordGroups.Add(wordGroup);
      }
      return wordGroups;
    }
  }
}
