using System;

/// <summary>
/// Holds the one instance of a class whose constructor is private. The instance is made on first
/// use by reflection, so the class itself needs no static field.
/// </summary>
public static class FPSingleton<T> where T : class
{
	static T _instance = null;
	static readonly object _lock = new object();

	public static T Instance
	{
		get
		{
			if (_instance == null)
			{
				lock (_lock)
				{
					if (_instance == null)
					{
						_instance = (T)Activator.CreateInstance(typeof(T), true);
					}
				}
			}
			return _instance;
		}
	}
}
