using System;
using System.Collections.Generic;
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Extensions;
using Xunit;

namespace Tests.RaltaVik
{
    public class RaltaVikTests
    {
        [Fact]
        public void MimeTypeComesFromTheExtension()
        {
            Assert.Equal("application/pdf", Mime.Type(".pdf"));
            Assert.Equal("image/tiff", Mime.Type("TIF"));
            Assert.Equal("application/octet-stream", Mime.Type(".bin"));
            Assert.Null(Mime.Type(""));
        }

        [Fact]
        public void DeepCopyOfSettingsSharesNothing()
        {
            var settings = new Dictionary<Guid, DbSearchSettings> { { Guid.Empty, new DbSearchSettings { SearchMethod = DbSearchMethod.Fuzzy, MinFuzzy = 80 } } };

            var copy = settings.DeepCopy();
            copy[Guid.Empty].MinFuzzy = 50;

            Assert.Equal(80, settings[Guid.Empty].MinFuzzy);
            Assert.Equal(DbSearchMethod.Fuzzy, copy[Guid.Empty].SearchMethod);
            Assert.NotSame(settings[Guid.Empty], copy[Guid.Empty]);
        }

        [Fact]
        public void AnEmptyListOfNoItemsSelectsNothing()
        {
            Assert.Empty(NumberList.Evaluate("", 0));
            Assert.Equal(new[] { 0, 1 }, NumberList.Evaluate("", 2));
        }
    }
}
