// Stands in for DevExpress.Pdf's interactive form types (PdfInteractiveForm, PdfInteractiveFormField,
// PdfTextFormField, PdfButtonFormField, PdfWidgetAnnotation, PdfAnnotationAppearances, PdfAnnotationAppearance, PdfForm,
// PdfCommand, PdfSetTextFontCommand, PdfFormData): the AcroForm of a document, read from PDFsharp's objects.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;

namespace DevExpress.Pdf
{
    public class PdfInteractiveForm
    {
        public IList<PdfInteractiveFormField> Fields { get; private set; }

        internal static PdfInteractiveForm Read(PdfDocument document)
        {
            var acroForm = Resolve(document.Inner.Internals.Catalog.Elements["/AcroForm"]) as PdfDictionary;
            if (null == acroForm)
                return null;
            string defaultAppearance = acroForm.Elements.GetString("/DA");
            return new PdfInteractiveForm { Fields = Children(document, acroForm, "/Fields", null, defaultAppearance) };
        }

        internal static PdfItem Resolve(PdfItem item) => item is PdfReference reference ? reference.Value : item;

        internal static IList<PdfInteractiveFormField> Children(PdfDocument document, PdfDictionary parent, string key, string fieldType, string appearance)
        {
            var array = Resolve(parent.Elements[key]) as PdfArray;
            if (null == array)
                return new List<PdfInteractiveFormField>();
            return array.Elements.Select(Resolve).OfType<PdfDictionary>()
                .Select(field => PdfInteractiveFormField.Create(document, field, fieldType, appearance)).ToList();
        }
    }

    public class PdfInteractiveFormField
    {
        internal PdfDictionary Dictionary;

        internal static PdfInteractiveFormField Create(PdfDocument document, PdfDictionary dictionary, string fieldType, string appearance)
        {
            fieldType = dictionary.Elements.GetName("/FT") is string type && type.Length > 0 ? type : fieldType;
            appearance = dictionary.Elements.ContainsKey("/DA") ? dictionary.Elements.GetString("/DA") : appearance;
            PdfInteractiveFormField field = "/Tx" == fieldType ? new PdfTextFormField() : "/Btn" == fieldType ? new PdfButtonFormField() : new PdfInteractiveFormField();
            field.Dictionary = dictionary;
            field.Name = dictionary.Elements.ContainsKey("/T") ? dictionary.Elements.GetString("/T") : null;
            field.Kids = PdfInteractiveForm.Children(document, dictionary, "/Kids", fieldType, appearance);
            // A field with one widget is stored as one dictionary; a field with several has them as kids.
            field.Widget = dictionary.Elements.ContainsKey("/Rect") ? new PdfWidgetAnnotation(document, dictionary) : null;
            field.AppearanceCommands = PdfCommand.Parse(appearance);
            return field;
        }

        public string Name { get; private set; }
        public IList<PdfInteractiveFormField> Kids { get; private set; }
        public PdfWidgetAnnotation Widget { get; private set; }
        /// <summary>The commands of the field's default appearance (DA).</summary>
        public IList<PdfCommand> AppearanceCommands { get; private set; }
    }

    public class PdfTextFormField : PdfInteractiveFormField { }

    public class PdfButtonFormField : PdfInteractiveFormField { }

    public class PdfWidgetAnnotation
    {
        private readonly PdfDocument m_Document;
        private readonly PdfDictionary m_Dictionary;

        internal PdfWidgetAnnotation(PdfDocument document, PdfDictionary dictionary)
        {
            m_Document = document;
            m_Dictionary = dictionary;
        }

        public PdfRectangle Rect
        {
            get
            {
                var rect = m_Dictionary.Elements.GetRectangle("/Rect");
                return new PdfRectangle(rect.X1, rect.Y1, rect.X2, rect.Y2);
            }
        }

        /// <summary>The page named by the widget's P entry, else the page whose annotations hold the widget.</summary>
        public PdfPage Page
        {
            get
            {
                var page = PdfInteractiveForm.Resolve(m_Dictionary.Elements["/P"]) as PdfDictionary;
                return m_Document.Pages.FirstOrDefault(candidate => null != page
                    ? ReferenceEquals(candidate.Inner, page) || (null != page.Reference && candidate.Inner.Reference?.ObjectID == page.Reference.ObjectID)
                    : candidate.Inner.Elements.GetArray("/Annots")?.Elements.Select(PdfInteractiveForm.Resolve).Any(annotation => ReferenceEquals(annotation, m_Dictionary)) == true);
            }
        }

        public PdfAnnotationAppearances Appearance
        {
            get
            {
                var appearances = PdfInteractiveForm.Resolve(m_Dictionary.Elements["/AP"]) as PdfDictionary;
                return null == appearances ? null : new PdfAnnotationAppearances(appearances);
            }
        }
    }

    public class PdfAnnotationAppearances
    {
        internal PdfAnnotationAppearances(PdfDictionary appearances)
        {
            Normal = new PdfAnnotationAppearance(PdfInteractiveForm.Resolve(appearances.Elements["/N"]));
        }

        public PdfAnnotationAppearance Normal { get; }
    }

    public class PdfAnnotationAppearance
    {
        internal PdfAnnotationAppearance(PdfItem normal)
        {
            // A stream is one appearance; a dictionary names one appearance per state (e.g. Off and Yes).
            var forms = new Dictionary<string, PdfForm>();
            if (normal is PdfDictionary states && null == states.Stream)
                foreach (string state in states.Elements.Keys)
                    forms[state.TrimStart('/')] = new PdfForm();
            Forms = forms;
        }

        public IDictionary<string, PdfForm> Forms { get; }
    }

    public class PdfForm { }

    public class PdfCommand
    {
        /// <summary>The text-font commands (size Tf) of a content string; other operators are not modelled.</summary>
        internal static IList<PdfCommand> Parse(string content)
        {
            return Regex.Matches(content ?? string.Empty, @"/\S+\s+([-+]?[0-9]*\.?[0-9]+)\s+Tf\b").Cast<Match>()
                .Select(match => (PdfCommand)new PdfSetTextFontCommand(double.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture)))
                .ToList();
        }
    }

    public class PdfSetTextFontCommand : PdfCommand
    {
        internal PdfSetTextFontCommand(double fontSize) { FontSize = fontSize; }
        public double FontSize { get; }
    }

    /// <summary>The values of a form's fields by full name (the names of the field and its parents joined by dots).</summary>
    public class PdfFormData
    {
        private readonly Dictionary<string, PdfFormData> m_Fields = new Dictionary<string, PdfFormData>();

        public object Value { get; set; }

        public PdfFormData this[string name] => m_Fields[name];

        public IList<string> GetFieldNames() => m_Fields.Keys.ToList();

        internal static PdfFormData Read(PdfDocument document)
        {
            var data = new PdfFormData();
            PdfInteractiveForm form = document.AcroForm;
            if (null != form)
                foreach (var field in form.Fields)
                    data.Add(field, null);
            return data;
        }

        private void Add(PdfInteractiveFormField field, string parentName)
        {
            if (null == field.Name)
                return;
            string name = null == parentName ? field.Name : parentName + "." + field.Name;
            var namedKids = field.Kids.Where(kid => null != kid.Name).ToList();
            if (0 == namedKids.Count)
            {
                PdfItem value = PdfInteractiveForm.Resolve(field.Dictionary.Elements["/V"]);
                m_Fields[name] = new PdfFormData
                {
                    Value = value is PdfString text ? text.Value : value is PdfName state ? state.Value.TrimStart('/') : null
                };
            }
            foreach (var kid in namedKids)
                Add(kid, name);
        }
    }
}
