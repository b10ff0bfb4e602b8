/*
 * Unit checks that need no server. They cover ModuleActionPermission's rights table,
 * OrderManager's lookups by the ids of an order's NewOrderSingle, and the logging that
 * BrivalinConsole and ReflectionUtils do through System.Diagnostics.Trace. The last test adds a
 * trace listener backed by a StringWriter for its duration.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Brivalin.Common.Permission;
using Brivalin.Frame.Utils;
using Brivalin.Quariro.Utils.Public;
using Brivalin.RN.Common.Orders;
using Galvefen.Model.DataManager.StaticData;
using Galvefen.Model.RN.MO.Message;
using Xunit;

namespace Brivalin.Tests
{
    // First-commit classes that the Galvefen stand-ins brought into the build.
    public class GalvefenTests
    {
        // Module action rights loaded from the server's YmAtsuserMdulActions rows.
        [Fact]
        public void ModuleActionPermissionAuthorisesOnlyListedPairs()
        {
            var permission = new ModuleActionPermission();
            // The duplicated Deal Blotter row must be accepted. The later Init(null) must keep the
            // rights already loaded, since they are all still granted afterwards.
            permission.Init(new List<YmAtsuserMdulActions>
            {
                new YmAtsuserMdulActions { ModuleShortname = "Deal Blotter", ModuleActionShortname = "Capture.Deal" },
                new YmAtsuserMdulActions { ModuleShortname = "Deal Blotter", ModuleActionShortname = "Capture.Deal" },
                new YmAtsuserMdulActions { ModuleShortname = "User", ModuleActionShortname = "Insert" }
            });
            permission.Init(null);

            Assert.True(permission.IsActionAuthorised("Deal Blotter", "Capture.Deal"));
            Assert.True(permission.IsActionAuthorised("User", "Insert"));
            // Matching is case-sensitive, so "insert" is not "Insert".
            Assert.False(permission.IsActionAuthorised("User", "insert"));
            // Both names appear in the table but never together, so rights are held per
            // module-and-action pair, not per name.
            Assert.False(permission.IsActionAuthorised("Deal Blotter", "Insert"));
            Assert.False(permission.IsActionAuthorised("Folder", "Capture.Deal"));
        }

        // Execution reports find their order by ClOrdID, by the strategy order id (RefOrderID)
        // or by the limit order id (OrderID) of its NewOrderSingle.
        [Fact]
        public void OrderManagerFindsOrdersByTheirNewOrderSingleIds()
        {
            var manager = new OrderManager();
            var first = new CCancelOrder { NewOrderSingle = new NewOrderSingle { ClOrdID = "C1", RefOrderID = "S1", OrderID = "L1" } };
            // second has only a ClOrdID, so Add must accept null RefOrderID and OrderID values.
            var second = new CCancelOrder { NewOrderSingle = new NewOrderSingle { ClOrdID = "C2" } };
            manager.Add(first);
            manager.Add(second);

            Assert.Same(first, manager.Get("C1"));
            Assert.Same(first, manager.getByOrderId("S1"));
            Assert.Same(first, manager.getByLimitOrderId("L1"));
            // L1 is a limit order id, so it is not found as a strategy id: each lookup searches
            // its own field.
            Assert.Null(manager.getByOrderId("L1"));
            // Remove takes the order out of the ClOrdID lookup and out of GetAll, which leaves
            // only second.
            manager.Remove(first);
            Assert.Null(manager.Get("C1"));
            Assert.Same(second, Assert.Single(manager.GetAll()));
        }

        // Console output and failed reflective creation both go to the framework log.
        [Fact]
        public void BrivalinConsoleAndReflectionUtilsWriteToTheLog()
        {
            var text = new StringWriter();
            var listener = new TextWriterTraceListener(text);
            // Trace.Listeners is shared by the whole process, so the listener is removed in
            // finally even if something fails.
            Trace.Listeners.Add(listener);
            try
            {
                BrivalinConsole.WriteLine("order {0} sent", "C9");
                // An unknown type name gives null instead of an exception. The log must still
                // record a NullReferenceException for it.
                Assert.Null(ReflectionUtils.CreateInstance("No.Such.Type"));
                listener.Flush();
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }
            Assert.Contains("order C9 sent", text.ToString());
            Assert.Contains("NullReferenceException", text.ToString());
        }
    }
}
