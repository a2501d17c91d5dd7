/*
 * Looks up strings and images by key in one embedded resource set of this assembly, through a
 * ResourceManager that both methods share. A missing key gives null, and an object that is not an
 * image under an image key fails the cast.
 */
using System.Drawing;
using System.Resources;

namespace Obtedex.EncoreBasic.Infrastructure.SharedResources
{
    /// <summary>Strings and images shared by all views of the program.</summary>
    public static class EncoreBasicResources
    {
        private static readonly ResourceManager _resourceManager = new ResourceManager("Obtedex.EncoreBasic.Infrastructure.SharedResources.EncoreBasicResources", typeof(EncoreBasicResources).Assembly);

        public static string GetStringResource(string key)
        {
            return _resourceManager.GetString(key);
        }

        public static Image GetImageResource(string key)
        {
            return (Image)_resourceManager.GetObject(key);
        }
    }
}
