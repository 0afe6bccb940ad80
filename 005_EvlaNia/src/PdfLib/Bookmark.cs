/*
 * Immutable pairing of a page number with a name, both set once by the constructor.
 */
namespace EvlaNia.PdfLib {
    public class Bookmark {
        public int PageNumber {
            get;
        }

        public string Name {
            get;
        }

        public Bookmark(int pageNumber, string name) {
            PageNumber = pageNumber;
            Name = name;
        }
    }
}
