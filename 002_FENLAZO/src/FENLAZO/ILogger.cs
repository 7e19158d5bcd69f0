/*
 * Declares leveled logging plus a factory. Create instantiates LoggerType with one string
 * argument, "FENLAZO." followed by the tag, and throws InvalidOperationException if LoggerType is
 * unset or the instance is not an ILogger.
 */
using System;

namespace FENLAZO;

public interface ILogger
{
	public static Type LoggerType { get; set; }

	void Debug(string message);

	void Info(string message);

	void Warn(string message);

	void Error(string message);

	public static ILogger Create(string tag)
	{
		if (LoggerType != null && Activator.CreateInstance(LoggerType, "FENLAZO." + tag) is ILogger result)
		{
			return result;
		}
		throw new InvalidOperationException();
	}
}
