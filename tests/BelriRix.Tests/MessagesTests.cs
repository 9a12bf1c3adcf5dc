using System;
using System.IO;
using System.Windows.Forms;
using BelriRix.Controls;
using BelriRix.Forms;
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
            Assert.Equal("Message: CONNECTION_FAILURE\nrefused", new ErrorCode(Codes.ERRCODE_CONNECTION_FAILURE, "refused", false).ToString());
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
