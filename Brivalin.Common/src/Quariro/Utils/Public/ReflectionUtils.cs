/*
 * Creates objects from a type name by reflection, either from types that can already be resolved
 * or from an assembly file, and logs the error and returns null on any failure.
 */
using System;
using Galvefen.Foundation;
using System.Reflection;
namespace Brivalin.Quariro.Utils.Public
{
    public class ReflectionUtils
    {
        public static Object CreateInstance(String fClassName)
        {
            try
            {
                // Type.GetType needs an assembly-qualified name unless the type is in the calling
                // assembly or mscorlib. An unknown name gives null, and the NullReferenceException
                // that follows is logged and turned into a null result.
                Type type = System.Type.GetType(fClassName);
                // Only a public parameterless constructor is found. Without one, constructorInfo
                // is null and the call fails the same way.
                var constructorInfo = type.GetConstructor(System.Type.EmptyTypes);
                return constructorInfo.Invoke(null);
            }
            catch (Exception exception)
            {
                Galvefen.Foundation.Utils.Logger.LoggerManager.Instance().GetRootLogger().Error(exception, exception);
                return null;
            }
        }

        public static Object CreateInstance(String path, String fClassName)
        {
            try
            {
                // LoadFrom loads the assembly at path, and fClassName must be the full type name
                // within it.
                Assembly a=Assembly.LoadFrom(path);
                Type type=a.GetType(fClassName);
                var constructorInfo = type.GetConstructor(System.Type.EmptyTypes);
                return constructorInfo.Invoke(null);
            }
            catch (Exception exception)
            {
                Galvefen.Foundation.Utils.Logger.LoggerManager.Instance().GetRootLogger().Error(exception.Message, exception);
                return null;
            }
        }
    }
}
