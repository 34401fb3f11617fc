/*
 * Builds a fresh site for each test, keyed by its path, and can run the feature receiver on it the
 * way a feature activation would.
 */
using System;
using System.IO;
using CyviVel.Business_Constants;
using CyviVel.Features.JALVOTRADemo;
using Microsoft.SharePoint;

namespace CyviVel.Tests
{
    /// <summary>
    /// Each test takes a site of its own path, with the lists that the feature's list instances give.
    /// </summary>
    static class Sites
    {
        internal static SPSite New(string path)
        {
            // A site keeps its lists for the life of the process under its path, so two tests that
            // reuse a path would share data, and Add would replace each list with an empty one.
            SPSite site = new SPSite("http://localhost/" + path);
            site.RootWeb.Lists.Add(ItemConstants.ListName);
            site.RootWeb.Lists.Add(ItemConstants.PictureLibrary);
            return site;
        }

        internal static SPSite Activated(string path, string featureDirectory)
        {
            SPSite site = New(path);
            // The receiver reaches the site through Feature.Parent and reads its data files from
            // Definition.RootDirectory.
            new JALVOTRADemoEventReceiver().FeatureActivated(new SPFeatureReceiverProperties
            {
                Feature = new SPFeature { Parent = site },
                Definition = new SPFeatureDefinition { RootDirectory = featureDirectory }
            });
            return site;
        }

        internal static string ShippedFeature
        {
            // Resolves the JALVOTRADemo folder under the test run's base directory.
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "JALVOTRADemo"); }
        }
    }
}
