using System;
using Xunit;

namespace WELNORA.Tests
{
    /// <summary>
    /// Test classes that use the drive stand-in or open windows share this collection, so they run
    /// one after another.
    /// </summary>
    [CollectionDefinition("drive")]
    public class DriveCollection : ICollectionFixture<DriveFixture>
    {
    }

    public class DriveFixture : IDisposable
    {
        public void Dispose()
        {
        }
    }
}
