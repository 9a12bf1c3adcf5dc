using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BelriRix.Controls;
using BelriRix.Forms;
using BelriRix.Forms.Controls;
using BelriRix.JSONMessages;
using BelriRix.Utility;
using BelriRix.Utility.ErrorsAndCodes;
using Newtonsoft.Json;
using Xunit;

namespace BelriRix.Tests
{
    public class MessagesTests : UITest
    {
        private const string refusal = "{\"status\": \"0\", \"code\": \"-70\", \"msgs\": [{\"code\": \"-70\", \"msg\": \"AUTH_FAILED: wrong key\"}]}";

        [Fact]
        public void ErrorResponseTextCarriesTheServersCodeAndMessage()
        {
            ErrorResponse response = JsonConvert.DeserializeObject<ErrorResponse>(refusal);

            Assert.False(response.success);
            Assert.Equal("Code: -70\nMessage: AUTH_FAILED: wrong key", new ErrorCode(response).ToString());
            Assert.Equal(Codes.ERRCODE_AUTH_FAILED, new ErrorCode(response).Code);
        }

        [Fact]
        public void ErrorCodeTextComesFromTheErrorsResources()
        {
            Assert.Equal("Code: -85\nMessage: EMPTY_FIELDS", new ErrorCode(Codes.ERRCODE_EMPTY_FIELDS).ToString());
            ErrorCode refused = new ErrorCode(Codes.ERRCODE_CONNECTION_FAILURE, "refused", false);
            Assert.Equal("Message: CONNECTION_FAILURE\nrefused", refused.ToString());
            Assert.Equal("Message: CONNECTION_FAILURE\nrefused", refused.ToString());
            Assert.Equal("Code: -2\nMessage: CONNECTION_FAILURE", ErrorCode(ErrorResponse.CreateFromCode(new ErrorCode(Codes.ERRCODE_CONNECTION_FAILURE))));
        }

        private static string ErrorCode(ErrorResponse response)
        {
            return new ErrorCode(response).ToString();
        }

        [Fact]
        public void RepliesAreCheckedAgainstTheirStatus()
        {
            Assert.ThrowsAny<Exception>(() => JsonConvert.DeserializeObject<ErrorResponse>("{\"status\": \"1\"}"));
            Assert.ThrowsAny<Exception>(() => JsonConvert.DeserializeObject<SuccessResponse>(refusal));
            Assert.True(JsonConvert.DeserializeObject<SuccessResponse>("{\"status\": \"1\"}").success);
        }

        [Fact]
        public void MessageBoxTurnsTheLinkMarkerIntoALink()
        {
            CustomMessageBox box = (CustomMessageBox)Activator.CreateInstance(typeof(CustomMessageBox), true);
            box.Show();
            RichTextBoxEx text = Get<RichTextBoxEx>(box, "rtbMessage");
            string clicked = null;
            text.LinkClicked += (s, e) => clicked = e.LinkText;

            Call(box, "CreateLink", "Open <?docs?> now_https://portal.example/docs");
            Assert.Equal("Open docs now", text.Text);

            Call(text, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, text.GetPositionFromCharIndex(6).X, text.GetPositionFromCharIndex(6).Y, 0));
            Assert.Equal("docs#https://portal.example/docs", clicked);

            clicked = null;
            Call(text, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, text.GetPositionFromCharIndex(1).X, text.GetPositionFromCharIndex(1).Y, 0));
            Assert.Null(clicked);
        }

        [Fact]
        public void MessageBoxShowsTextWithoutAMarkerAsItIs()
        {
            CustomMessageBox box = (CustomMessageBox)Activator.CreateInstance(typeof(CustomMessageBox), true);
            Call(box, "CreateLink", "Folder C:\\my_logs is full");
            Assert.Equal("Folder C:\\my_logs is full", Get<RichTextBoxEx>(box, "rtbMessage").Text);
        }

        [Fact]
        public void NotifierShowsErrorsInTheMessageBoxAndLogsThem()
        {
            Logger.Init(Folder);
            Notifier.ErrorDialog(Codes.ERRCODE_AUTH_FAILED);

            Assert.Equal("Code: -70\nMessage: AUTH_FAILED", WaitForBox());
            Assert.Contains("AUTH_FAILED", File.ReadAllText(Directory.GetFiles(Folder)[0]));
        }

        [Fact]
        public void ModalBoxAskedForFromAnotherThreadGivesTheAnswerBack()
        {
            Form owner = new Form();
            owner.Show();
            int answer = -1;
            Thread worker = new Thread(() => answer = CustomMessageBox.ShowDialog(owner, "Go on?", null, CustomMessageBoxButtons.OkCancel, CustomMessageBoxIcon.Question));
            worker.Start();

            Assert.True(Pump(() => !worker.IsAlive));
            Assert.Equal("Go on?", WaitForBox());
            Assert.Equal((int)DialogResult.Cancel, answer);
        }

        [Fact]
        public void ModelessBoxShowsEveryButtonAndAnAnswerClosesIt()
        {
            CustomMessageBox.Show("Save the changes?", null, CustomMessageBoxButtons.YesNoCancel, CustomMessageBoxIcon.Exclamation);
            CustomMessageBox box = Application.OpenForms.OfType<CustomMessageBox>().Last();
            Button[] row = new[] { "bYes", "bNo", "bCancel" }.Select(b => Get<Button>(box, b)).ToArray();

            Assert.All(row, b => Assert.True(b.Visible));
            Assert.False(row[0].Bounds.IntersectsWith(row[1].Bounds) || row[1].Bounds.IntersectsWith(row[2].Bounds) || row[0].Bounds.IntersectsWith(row[2].Bounds));

            Click(box, "bNo");
            Assert.True(box.IsDisposed);
        }

        [Fact]
        public void LoggerWritesItsFileAndStartsAnewWhenItIsGone()
        {
            Logger.Init(Folder);
            Logger.Add("first entry", "Test");
            string file = Directory.GetFiles(Folder)[0];
            Assert.Contains("Test" + Environment.NewLine + "first entry", File.ReadAllText(file));
            Assert.Contains("Init", File.ReadAllText(file));

            File.Delete(file);
            Logger.Add("second entry", "Test");
            Assert.NotEqual(Folder, Logger.LogFilePath);
            Assert.True(Directory.Exists(Logger.LogFilePath));
        }
    }
}
