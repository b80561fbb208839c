// Stand-in for the Java bridge to the app's Android activity and its plugins (ad, billing and device
// services, not here): each call is logged with its class, method and arguments, and answered with
// nothing but a new object where a Java object is asked for. Nothing calls back.
namespace UnityEngine
{
	public class AndroidJavaObject
	{
		readonly string className;

		public AndroidJavaObject(string className)
		{
			this.className = className;
		}

		public void Call(string methodName, params object[] args)
		{
			Record(methodName, args);
		}

		public void CallStatic(string methodName, params object[] args)
		{
			Record(methodName, args);
		}

		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
		{
			Record(methodName, args);
			return Answer<ReturnType>(methodName);
		}

		public FieldType GetStatic<FieldType>(string fieldName)
		{
			Record(fieldName, new object[0]);
			return Answer<FieldType>(fieldName);
		}

		T Answer<T>(string member)
		{
			return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(className + "." + member) : default(T);
		}

		void Record(string member, object[] args)
		{
			Debug.Log("Java " + className + "." + member + "(" + string.Join(", ", args) + ")");
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}
}
