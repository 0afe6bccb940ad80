using Newtonsoft.Json;
using System.Collections.Generic;
using EvlaNia.Actions.Extract.Extract.Azure.ComputerVision;

namespace EvlaNia.Actions.Extract.Extract.Azure.ComputerVision
{
    /// <summary>
    /// Style of a recognized line as returned by the service.
    /// </summary>
    [System.Serializable]
    public class Style
    {
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "confidence")]
        public double Confidence { get; set; }

        /// <summary>
        /// There is no JsonProperty on Kind, so it is serialized under its own name and the service
        /// does not set it.
        /// </summary>
        public string Kind { get; set; }
    }

    /// <summary>
    /// An object representing detected text format.
    /// </summary>
    [System.Serializable]
    public class Appearance
    {
        [JsonProperty(PropertyName = "style")]
        public Style Style { get; set; }
    }
    
    /// <summary>
    /// One recognized text line and its words.
    /// </summary>
    [System.Serializable]
    public class Line
    {
        [JsonProperty(PropertyName = "language")]
        public string Language { get; set; }

        /// <summary>
        /// Bounding box of a recognized line.
        /// </summary>
        [JsonProperty(PropertyName = "boundingBox")]
        public IList<double?> BoundingBox { get; set; }

        [JsonProperty(PropertyName = "appearance")]
        public Appearance Appearance { get; set; }

        /// <summary>
        /// The text content of the line.
        /// </summary>
        [JsonProperty(PropertyName = "text")]
        public string Text { get; set; }

        /// <summary>
        /// List of words in the text line.
        /// </summary>
        [JsonProperty(PropertyName = "words")]
        public IList<Word> Words { get; set; }
    }

    /// <summary>
    /// Text recognition result for a page.
    /// </summary>
    [System.Serializable]
    public class ReadResult
    {
        /// <summary>
        /// Page number as given by the service.
        /// </summary>
        [JsonProperty(PropertyName = "page")]
        public int Page { get; set; }

        /// <summary>
        /// Detected language code on the page.
        /// </summary>
        [JsonProperty(PropertyName = "language")]
        public string Language { get; set; }

        /// <summary>
        /// The detected text angle in degrees.
        /// </summary>
        [JsonProperty(PropertyName = "angle")]
        public double Angle { get; set; }

        /// <summary>
        /// Width of the page in specified unit.
        /// </summary>
        [JsonProperty(PropertyName = "width")]
        public double Width { get; set; }

        /// <summary>
        /// Height of the page in specified unit.
        /// </summary>
        [JsonProperty(PropertyName = "height")]
        public double Height { get; set; }

        /// <summary>
        /// Unit of the width and height. Possible values include: 'pixel',
        /// 'inch'
        /// </summary>
        [JsonProperty(PropertyName = "unit")]
        public TextRecognitionResultDimensionUnit Unit { get; set; }

        /// <summary>
        /// List of text lines in the page.
        /// </summary>
        [JsonProperty(PropertyName = "lines")]
        public IList<Line> Lines { get; set; }
    }

    /// <summary>
    /// One recognized word; Confidence stays at 0 when the reply leaves it out.
    /// </summary>
    [System.Serializable]
    public class Word
    {
    /// <summary>
        /// Bounding box of the recognized word.
    /// </summary>
    [JsonProperty(PropertyName = "boundingBox")]
        public IList<double?> BoundingBox { get; set; }

    /// <summary>
        /// The text content of the word.
    /// </summary>
    [JsonProperty(PropertyName = "text")]
        public string Text { get; set; }

    /// <summary>
        /// Text recognition confidence. Value range between [0, 1].
    /// </summary>
    [JsonProperty(PropertyName = "confidence")]
        public double Confidence { get; set; }
    }
}
