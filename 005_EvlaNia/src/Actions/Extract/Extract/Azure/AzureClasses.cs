using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Text;
using EvlaNia.Actions.Extract.Extract.Azure.ComputerVision;
using static EvlaNia.Actions.Extract.Extract.Azure.ExtractRuleExtractAzure;
using System.Runtime.Serialization;
using System;

namespace EvlaNia.Actions.Extract.Extract.Azure {

  public class WordTextGroup {

    public List<WordText> WordTexts { get; set; }

    public int GetCount() {
      return this.WordTexts.Count;
    }

    public WordTextGroup() {
      this.WordTexts = new List<WordText>();
    }

    /// <summary>
    /// Groups consecutive sorted words into runs that share Arabic-ness and joins the runs with
    /// single spaces. At least one word is required, because the first run indexes the list without
    /// checking.
    /// </summary>
    public string ToString(TranslateBoundingBox translateBox) {

      StringBuilder sb = new StringBuilder();

      List<WordText> sortedWordTexts = this.SortWordTexts(translateBox);

      int cursor = 0;

      do {
        // Each call consumes one run and leaves the cursor on the first word of the next run, so
        // every word is visited exactly once.
        var subGroup = this.MakeSubGroup( sortedWordTexts, ref cursor );
        if ( subGroup.GetCount() > 0 ) {
          if ( sb.Length > 0 )
            sb.Append(" ");
          // For example, sorted words A, B (Arabic) and C (not Arabic) form runs [A, B] and [C],
          // giving "B A C".
          sb.Append( subGroup.AsString( translateBox ) );
        }
      } while ( cursor <= sortedWordTexts.Count - 1 );

      return sb.ToString();
    }

    /// <summary>
    /// OrderBy is stable, so words with equal coordinates keep their input order.
    /// </summary>
    private List<WordText> SortWordTexts(TranslateBoundingBox translateBox ) {

      IOrderedEnumerable<WordText> sortedWordTexts;

      switch (translateBox) {
        // The sort axis and direction follow the page rotation, so words are read along the text
        // line as the rotated page shows it.
        case TranslateBoundingBox.Right90:
          sortedWordTexts = this.WordTexts.OrderBy(p => p.RectangleF.Y); break;
        case TranslateBoundingBox.Flip180:
          sortedWordTexts = this.WordTexts.OrderByDescending(p => p.RectangleF.X); break;
        case TranslateBoundingBox.Right270:
          sortedWordTexts = this.WordTexts.OrderByDescending(p => p.RectangleF.Y); break;
        default:
          sortedWordTexts = this.WordTexts.OrderBy(p => p.RectangleF.X); break;
      }

      return sortedWordTexts.ToList();

    }

    /// <summary>
    /// Requires the cursor to point at a valid index. On return, the cursor equals Count or points
    /// at the first word whose Arabic-ness differs from the run.
    /// </summary>
    private WordTextGroup MakeSubGroup(List<WordText> sortedWordTexts, ref int cursor) {

      WordTextGroup wordTextGroup = new WordTextGroup();

      wordTextGroup.Add(sortedWordTexts[cursor]);

      bool isArabic = this.IsArabic(sortedWordTexts[cursor].Text);

      while (++cursor <= sortedWordTexts.Count - 1) {

        if ( this.IsArabic( sortedWordTexts[cursor].Text ) != isArabic )
          break;

        wordTextGroup.Add( sortedWordTexts[cursor] );
      }

      return wordTextGroup;
    }

    private string AsString(TranslateBoundingBox translateBox ) {

      StringBuilder sb = new StringBuilder();

      // Only the first word decides the direction. The reversal changes this sub-group's own list,
      // not the sorted list it was taken from.
      if ( this.WordTexts.Count > 1 && this.IsArabic( this.WordTexts[0].Text ) )
          this.WordTexts.Reverse();

      foreach ( var w in this.WordTexts)  {
        if ( sb.Length > 0 )
          sb.Append(" ");
        sb.Append( w.Text );
      }

      return sb.ToString();
    }

    /// <summary>
    /// Requires at least one word. The result is the smallest rectangle that holds every word box.
    /// </summary>
    public RectangleF GetRectangleF() {

      RectangleF rect = WordTexts[0].RectangleF;

      for (int i = 1; i < WordTexts.Count; i++) {
        RectangleF rect2 = WordTexts[i].RectangleF;
        rect = RectangleF.Union(rect, rect2);
      }

      return rect;
    }

    public void Add(WordText wordText) {
      WordTexts.Add(wordText);
    }

    public void Clear() {
      this.WordTexts.Clear();
    }

    /// <summary>
    /// A single character inside the range is enough to mark the whole text as Arabic. Empty text
    /// returns false.
    /// </summary>
    public bool IsArabic(String text) {

      foreach ( char c in text.ToCharArray() )
        if ( c >= 1575 && c <= 1609 ) 
          return true;

      return false;

    }
  }

  public class WordText {
    public string  Text { get; set; }
    public RectangleF RectangleF { get; set; }
    public int FontSize { get; set; }

    public WordText( string wordText, RectangleF wordRectangleF, int wordFontSize ) {
      this.Text = wordText;
      this.RectangleF = wordRectangleF;
      this.FontSize = wordFontSize;
    }

  }

  public class AzureReadResults {
    public ReadResult Page { get; set; }

    public AzureReadResults() {

    }
  }

  [SerializableAttribute]
  public class AzureOrangeException : Exception {

    protected AzureOrangeException(SerializationInfo info, StreamingContext context) : base(info, context) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="System.Exception" /> class with a specified error message and a reference to the inner exception that is the cause of this exception.
    /// </summary>
    /// <param name="message">The error message that explains the reason for the exception.</param>
    /// <param name="exc">The exception that is the cause of the current exception. If the <paramref name="exc" /> parameter is not null, the current exception is raised in a catch block that handles the inner exception.</param>
    public AzureOrangeException(string message, Exception exc) : base(message, exc) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="AzureOrangeException" /> class with a specified error message.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    public AzureOrangeException(string message) : base(message) { }
  }

  [SerializableAttribute]
  public class FatalAzureException : Exception {

    protected FatalAzureException(SerializationInfo info, StreamingContext context) : base(info, context) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="System.Exception" /> class with a specified error message and a reference to the inner exception that is the cause of this exception.
    /// </summary>
    /// <param name="message">The error message that explains the reason for the exception.</param>
    /// <param name="exc">The exception that is the cause of the current exception. If the <paramref name="exc" /> parameter is not null, the current exception is raised in a catch block that handles the inner exception.</param>
    public FatalAzureException(string message, Exception exc) : base(message, exc) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="FatalAzureException" /> class with a specified error message.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    public FatalAzureException(string message) : base( message ) { }
  }

}
