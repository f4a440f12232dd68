using System.Collections.Generic;
using System.Threading.Tasks;
using WelveLio.Common.Caching;
using Xunit;

namespace XrmToolkit.Tests.ApplicationObjects
{
    public class LocalCacheTests
    {
        private class EntityCache : LocalCache
        {
            public List<string> EntityNames { get; set; } = new List<string>();

            public int Saves { get; private set; }

            protected override void OnBeforeSave()
            {
                base.OnBeforeSave();
                Saves++;
            }
        }

        [Fact]
        public async Task SavedCache_IsReadBack()
        {
            using (var folder = new TempFolder())
            {
                var cache = LocalCache.Load<EntityCache>(folder.File("Contoso.cache"));
                Assert.Empty(cache.EntityNames);
                cache.EntityNames.AddRange(new[] { "account", "contact" });
                await cache.SaveAsync();

                var loaded = LocalCache.Load<EntityCache>(folder.File("Contoso.cache"));

                Assert.Equal(1, cache.Saves);
                Assert.Equal(new[] { "account", "contact" }, loaded.EntityNames);
                Assert.Equal(folder.File("Contoso.cache"), loaded.FileName);
            }
        }
    }
}
