/*
 * Checks two things. The access records of a login reply become per-module action rights in the
 * AuthorisedConstants singleton, and AuthorisedFilterHandler applies an action's precondition
 * filter to a record. The rights test sets LocalParams.PLUGINS_PARAM and clears the cached
 * instance with UnInstance before asking for one. It clears the instance again at the end, so
 * later tests build their own.
 */
using Brivalin.Quariro.Utils.Constants;
using Brivalin.Quariro.Utils.Handlers;
using Galvefen.Message;
using Xunit;

namespace Brivalin.Tests
{
    [Collection("LocalEnv")]
    public class AuthorisedConstantsTests
    {
        // The user's ACCESS records of the login reply become module/action rights with their
        // precondition and state (CDATA markers and "null" dropped).
        [Fact]
        public void AccessRecordsOfTheLoginReplyGiveActionRights()
        {
            // A minimal feed reply with three records: one with a precondition and a literal null
            // state, one with no action at all, and one with a plain state.
            var plugins = new GALVEFENFeedMessage();
            plugins.FromXml(@"<ATSFEED version='0.1'><Header><Code type='S'>0000</Code></Header><Body>
  <ACCESS type='T'><MODULESHORTNAME type='S'>Deal Blotter</MODULESHORTNAME><MODULEACCTIONSSHORTNAME type='S'>Blotter.Approve</MODULEACCTIONSSHORTNAME>
    <PRECONDITION type='S'><![CDATA[<FILTER/>]]></PRECONDITION><ACTIONSSTATE type='S'>null</ACTIONSSTATE></ACCESS>
  <ACCESS type='T'><MODULESHORTNAME type='S'>Folder</MODULESHORTNAME></ACCESS>
  <ACCESS type='T'><MODULESHORTNAME type='S'>User</MODULESHORTNAME><MODULEACCTIONSSHORTNAME type='S'>Insert</MODULEACCTIONSSHORTNAME>
    <ACTIONSSTATE type='S'>A</ACTIONSSTATE></ACCESS>
</Body></ATSFEED>");
            LocalParams.PLUGINS_PARAM = plugins;
            AuthorisedConstants.UnInstance();
            AuthorisedConstants rights = AuthorisedConstants.Instance();

            Assert.True(rights.IsActionAuthorised("Deal Blotter", "Blotter.Approve"));
            Assert.True(rights.IsActionAuthorised("User", "Insert"));
            // The Folder record names no action, so none of its actions is granted; the lowercase
            // lookup failing shows that action names are compared case-sensitively.
            Assert.False(rights.IsActionAuthorised("Folder", "Insert"));
            Assert.False(rights.IsActionAuthorised("User", "insert"));
            Assert.Equal("<FILTER/>", rights.PerCondition("Deal Blotter", "Blotter.Approve"));
            Assert.Null(rights.ActionState("Deal Blotter", "Blotter.Approve"));
            Assert.Equal("A", rights.ActionState("User", "Insert"));
            // An empty action name gives a null precondition rather than an error.
            Assert.Null(rights.PerCondition("User", ""));
            // Instance keeps returning the same object until UnInstance is called.
            Assert.Same(rights, AuthorisedConstants.Instance());
            AuthorisedConstants.UnInstance();
        }

        // An action's precondition is applied to the record: a criterion the record meets passes, one
        // it misses does not, nor one whose operator is unknown.
        [Fact]
        public void PreconditionPassesOnlyTheRecordsThatMeetIt()
        {
            AuthorisedFilterHandler filter = AuthorisedFilterHandler.Instance();
            const string record = "<DEAL><DEALTYPE>FX</DEALTYPE></DEAL>";
            // The criterion is DEAL_TYPE while the record's element is DEALTYPE, yet a match is
            // expected, so criterion names are not compared with element names literally.
            Assert.True(filter.IsAuthorised(record, "<FILTER><CRITERIA><DEAL_TYPE opt='EqualTo'>FX</DEAL_TYPE></CRITERIA></FILTER>", "/DEAL"));
            Assert.False(filter.IsAuthorised(record, "<FILTER><CRITERIA><DEAL_TYPE opt='EqualTo'>MM</DEAL_TYPE></CRITERIA></FILTER>", "/DEAL"));
            Assert.False(filter.IsAuthorised(record, "<FILTER><CRITERIA><DEAL_TYPE opt='Like'>FX</DEAL_TYPE></CRITERIA></FILTER>", "/DEAL"));
        }
    }
}
