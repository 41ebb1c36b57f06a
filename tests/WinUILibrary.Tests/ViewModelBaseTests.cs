/*
 * Covers ViewModelBase.SetProperty, the culture-dependent text of MessageModel, and
 * AssemblyData.GetFilePath: where it puts the folder and how it moves a temp file in. Tests that
 * change CurrentUICulture or create files put them back or delete them in finally blocks, so later
 * tests start from the same state.
 */
using System.Globalization;
using System.Reflection;
using System.Reflection.Emit;
using Xunit;

namespace WinUILibrary.Tests;

public class ViewModelBaseTests
{
    private sealed class Model : ViewModelBase
    {
        private string _name = "a";
        /// <summary>
        /// Changed records what SetProperty returns, so the test can see whether the setter stored
        /// a new value.
        /// </summary>
        public string Name { get => _name; set => Changed = SetProperty(ref _name, value); }
        public bool Changed;
    }

    [Fact]
    public void SetPropertyStoresAndRaisesOnlyForANewValue()
    {
        var model = new Model();
        var raised = new List<string?>();
        // Collects each PropertyChanged name to check both that the property's own name is sent
        // and how many events fire.
        model.PropertyChanged += (s, e) => raised.Add(e.PropertyName);

        model.Name = "b";
        Assert.True(model.Changed);
        Assert.Equal("b", model.Name);
        Assert.Equal(["Name"], raised);

        // Setting the same value again must return false and raise nothing, so the single earlier
        // event is the only one.
        model.Name = "b";
        Assert.False(model.Changed);
        Assert.Single(raised);
    }
}

public class MessageModelTests
{
    [Theory]
    [InlineData("en-US", "The application cannot be launched.", "Close End")]
    [InlineData("ja-JP", "アプリケーションを起動できません", "終了する")]
    public void RowFollowsUICulture(string culture, string message1, string closeBtn)
    {
        CultureInfo saved = CultureInfo.CurrentUICulture;
        try
        {
            // The model is created after the culture changes, since its text is expected to follow
            // CurrentUICulture at that point.
            CultureInfo.CurrentUICulture = new CultureInfo(culture);
            var model = new MessageModel();

            Assert.Equal(message1, model.Message1);
            Assert.Equal(closeBtn, model.CloseBtn);
        }
        finally
        {
            CultureInfo.CurrentUICulture = saved;
        }
    }
}

public class AssemblyDataTests
{
    // The SDK's defaults: Company and Product are the assembly name.
    private const string Name = "WinUILibrary.Tests";

    [Fact]
    public void GetFilePathCreatesCompanyAndProductUnderRoot()
    {
        string root = Directory.CreateTempSubdirectory().FullName;
        try
        {
            // With an explicit root the expected path is root/Company/Product, and that folder
            // must exist after the call.
            string path = AssemblyData.GetFilePath(typeof(AssemblyDataTests).Assembly, root);

            Assert.Equal(Path.Combine(root, Name, Name), path);
            Assert.True(Directory.Exists(path));
        }
        finally
        {
            Directory.Delete(root, true);
        }
    }

    [Fact]
    public void GetFilePathWithoutCompanyGivesTempPath()
    {
        // A dynamic assembly has no company attribute, which the test expects to give the temp
        // folder instead.
        var asm = AssemblyBuilder.DefineDynamicAssembly(new AssemblyName("NoCompany"), AssemblyBuilderAccess.Run);

        Assert.Equal(Path.GetTempPath(), AssemblyData.GetFilePath(asm));
    }

    [Fact]
    public void GetFilePathWithLoadMovesTheTempFileIn()
    {
        // A GUID name keeps the file from clashing with anything already in the temp folder.
        string file = $"{Guid.NewGuid():N}.txt";
        File.WriteAllText(Path.Combine(Path.GetTempPath(), file), "data");

        // With load set to true, the named temp file is expected to move into the returned folder.
        string folder = AssemblyData.GetFilePath(typeof(AssemblyDataTests).Assembly, file, true);
        try
        {
            Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), file)));
            Assert.Equal("data", File.ReadAllText(Path.Combine(folder, file)));
        }
        finally
        {
            File.Delete(Path.Combine(folder, file));
        }
    }
}
