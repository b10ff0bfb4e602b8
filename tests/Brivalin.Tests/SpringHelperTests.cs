/*
 * Checks the object container behind SpringHelper by loading small XML configs written to
 * temporary files. One test wires a ReflectionManager whose plugin fills YGCurrencyImpl through
 * CurrencyDal and checks that Stop empties it again. The others cover singletons and prototypes,
 * conversion of string values, references and typed lists, and the exceptions for bad entries.
 * Each load replaces the process-wide configuration, which is why the class is in the LocalEnv
 * collection and does not run in parallel with the other tests that use it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.Common.YG.BaseData;
using Brivalin.Quariro.Utils.Constants;
using Galvefen.DAL.Interface.YG;
using Galvefen.Foundation.Condition;
using Galvefen.Foundation.Message;
using Galvefen.Model.YG;
using Xunit;

namespace Brivalin.Tests
{
    // SpringHelper holds one config for the process, as LocalEnv and LocalParams hold one session.
    [Collection("LocalEnv")]
    public class SpringHelperTests
    {
        /// <summary>
        /// Returns three currencies in two locations, filtered by the Condition the cache passes
        /// in.
        /// </summary>
        public class CurrencyDal : IYgCurrencyDALServer
        {
            public GalvefenMsg<List<YgCurrency>> Select(Condition condition)
            {
                var rows = new List<YgCurrency>
                {
                    new YgCurrency { Shortname = "USD", Location = "SH" },
                    new YgCurrency { Shortname = "EUR", Location = "SH" },
                    new YgCurrency { Shortname = "JPY", Location = "BJ" }
                };
                var msg = new GalvefenMsg<List<YgCurrency>> { Body = condition.Filter(rows) };
                msg.Header.Code = "0000";
                return msg;
            }
        }

        /// <summary>
        /// Target type with an int, a bool, a self reference, an interface-typed list and a
        /// concrete list, so each kind of property conversion is exercised.
        /// </summary>
        public class Thing
        {
            public int Count { get; set; }
            public bool On { get; set; }
            public Thing Other { get; set; }
            public IList<string> Names { get; set; }
            public List<Thing> Things { get; set; }
        }

        /// <summary>
        /// Writes the XML to a uniquely named temporary file, loads it and deletes the file even if
        /// loading throws, so Load must read all it needs before returning.
        /// </summary>
        internal static void LoadConfig(string xml)
        {
            string path = Path.Combine(Path.GetTempPath(), "own001-objects-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(path, xml);
            try
            {
                SpringHelper.Load(path);
            }
            finally
            {
                File.Delete(path);
            }
        }

        // LoginHandler starts the ReflectionManager of the object config; its plugins load the
        // base-data caches through the DAL servers wired into them.
        [Fact]
        public void ReflectionManagerFromTheObjectConfigLoadsTheWiredCaches()
        {
            LoadConfig(@"<objects xmlns='http://www.springframework.net'>
  <object id='YgCurrencyDal' type='Brivalin.Tests.SpringHelperTests+CurrencyDal, Brivalin.Tests'/>
  <object id='IYGCurrency' type='Brivalin.Common.YG.BaseData.YGCurrencyImpl, Brivalin.Common'>
    <property name='IYgCurrencyDALServer' ref='YgCurrencyDal'/>
  </object>
  <object id='YG' type='Brivalin.Common.ReflectionPlugin, Brivalin.Common'>
    <property name='TestName' value='YG base data'/>
    <property name='BaseDatas'><list><ref object='IYGCurrency'/></list></property>
  </object>
  <object id='ReflectionManager' type='Brivalin.Common.ReflectionManager, Brivalin.Common'>
    <property name='ReflectionPlugins'><list><ref object='YG'/></list></property>
  </object>
</objects>");
            // Only currencies whose Location equals this parameter are kept, so JPY with location
            // BJ drops out.
            LocalParams.LOCATION_PARAM = "SH";
            var manager = SpringHelper.GetObject<ReflectionManager>("ReflectionManager");

            // Start runs each plugin, which loads the caches listed in its BaseDatas.
            manager.Start();

            var currencies = SpringHelper.GetObject<IYGCurrency>("IYGCurrency");
            Assert.Equal(new[] { "EUR", "USD" }, currencies.GetCurrencys().Select(c => c.Shortname).OrderBy(s => s));
            Assert.Null(currencies.GetCurrency("JPY"));
            // Stop unloads the caches, leaving the currency list empty.
            manager.Stop();
            Assert.Empty(currencies.GetCurrencys());
        }

        [Fact]
        public void SingletonsAreSharedPrototypesAreNewValuesAreConvertedAndListsTyped()
        {
            LoadConfig(@"<objects>
  <object id='a' type='Brivalin.Tests.SpringHelperTests+Thing, Brivalin.Tests'>
    <property name='Count' value='42'/>
    <property name='On' value='true'/>
    <property name='Other' ref='b'/>
    <property name='Names'><list><value>x</value><value>y</value></list></property>
  </object>
  <object id='b' type='Brivalin.Tests.SpringHelperTests+Thing, Brivalin.Tests' singleton='false'>
    <property name='Other' ref='a'/>
    <property name='Things'><list><ref object='a'/></list></property>
  </object>
</objects>");
            var a = SpringHelper.GetObject<Thing>("a");

            // a is a singleton, so every lookup returns the same instance.
            Assert.Same(a, SpringHelper.GetObject("a"));
            Assert.Equal(42, a.Count);
            Assert.True(a.On);
            Assert.Equal(new[] { "x", "y" }, a.Names);
            // The circular reference closes on the same a: a.Other is a b whose Other is a again.
            Assert.Same(a, a.Other.Other);
            Assert.Same(a, a.Other.Things[0]);
            // singleton false makes each lookup build a new b.
            Assert.NotSame(SpringHelper.GetObject("b"), SpringHelper.GetObject("b"));
            Assert.True(SpringHelper.ContainsObject("b"));
            Assert.False(SpringHelper.ContainsObject("c"));
        }

        [Fact]
        public void UnknownIdsPropertiesAndTypesAreErrors()
        {
            // Both broken entries load without error; the failures surface only when the objects
            // are requested.
            LoadConfig(@"<objects>
  <object id='bad' type='Brivalin.Tests.SpringHelperTests+Thing, Brivalin.Tests'><property name='Missing' value='1'/></object>
  <object id='nowhere' type='Brivalin.Tests.NoSuchType, Brivalin.Tests'/>
</objects>");

            // An id missing from the config and a property the type lacks both throw
            // ArgumentException, while a type that cannot be found throws TypeLoadException.
            Assert.Throws<ArgumentException>(() => SpringHelper.GetObject("c"));
            Assert.Throws<ArgumentException>(() => SpringHelper.GetObject("bad"));
            Assert.Throws<TypeLoadException>(() => SpringHelper.GetObject("nowhere"));
        }
    }
}
