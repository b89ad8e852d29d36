/*
 * NUnit fixture that checks the application's release metadata. One test checks the PAD files
 * against the version string and the current year, and the other checks the update XML against the
 * numeric version. Both tests add their findings to the shared static Problems dictionary, passed
 * by reference. The fixture teardown reports everything collected, once, after all tests have run.
 */
using System;
using System.Collections.Generic;
using AbCommons.Tests;
using AbFlexTrans.Tests;
using FileWing;
using NUnit.Framework;
using UnitTestHelper = AbFlexTrans.Tests.UnitTestHelper;

namespace CCFinder.Tests
{
    [TestFixture]
    internal class DefaultTestFixture
    {
        private readonly String appName = "FileWing";
        private readonly String version = C.VersionString;
        private readonly float versionFloat = C.Version;
        private readonly String year = DateTime.Now.Year.ToString();
        /// <summary>
        /// This is static and shared by both tests, so entries from each test accumulate until
        /// TearDown reports them.
        /// </summary>
        public static Dictionary<String, String> Problems = new Dictionary<string,string>();
        private AbFlexTrans.AbFlexTrans abflextrans;

        #region Set Up and TearDown

        [TestFixtureSetUp]
        public void Setup()
        {
        }

        #endregion

        #region tests

        [Test]
        public void PadFileVersionTest()
        {
            UnitTestHelper.CheckValidityOfPadFiles(ref Problems, version, year, appName, abflextrans);
        }

        [Test]
        public void UpdateXmlVersionTest()
        {
            UnitTestHelperBase.ReportUpdateXmlProblems(ref Problems, versionFloat, "http://updates.example/updatedata/v2/" + appName + "/UpdateInfo.xml");
        }


        [TestFixtureTearDown]
        public void TearDown()
        {
            // This runs once after every test in the fixture, so it sees the problems from both
            // checks together.
            UnitTestHelperBase.ReportPadProblems(version, year, Problems);
        }

        #endregion
    }
}
