// Stand-in for ServiceStack.Logging.Log4Net (package not served): Log4NetFactory and its logger,
// handing every ServiceStack log call on to log4net.
using System;

namespace ServiceStack.Logging.Log4Net
{
	/// <summary>Creates log4net-backed ServiceStack loggers.</summary>
	public class Log4NetFactory : ILogFactory
	{
		public Log4NetFactory() : this(false) { }

		/// <param name="configureLog4Net">Reads the log4net section of the application's config file.</param>
		public Log4NetFactory(bool configureLog4Net)
		{
			if (configureLog4Net) log4net.Config.XmlConfigurator.Configure();
		}

		public ILog GetLogger(Type type) => new Log4NetLogger(log4net.LogManager.GetLogger(type));

		public ILog GetLogger(string typeName) => new Log4NetLogger(log4net.LogManager.GetLogger(typeof(Log4NetFactory).Assembly, typeName));
	}

	/// <summary>A ServiceStack logger writing to a log4net logger.</summary>
	public class Log4NetLogger : ILog
	{
		private readonly log4net.ILog log;

		public Log4NetLogger(log4net.ILog log) { this.log = log; }

		public bool IsDebugEnabled => log.IsDebugEnabled;

		public void Debug(object message) => log.Debug(message);
		public void Debug(object message, Exception exception) => log.Debug(message, exception);
		public void DebugFormat(string format, params object[] args) => log.DebugFormat(format, args);
		public void Error(object message) => log.Error(message);
		public void Error(object message, Exception exception) => log.Error(message, exception);
		public void ErrorFormat(string format, params object[] args) => log.ErrorFormat(format, args);
		public void Fatal(object message) => log.Fatal(message);
		public void Fatal(object message, Exception exception) => log.Fatal(message, exception);
		public void FatalFormat(string format, params object[] args) => log.FatalFormat(format, args);
		public void Info(object message) => log.Info(message);
		public void Info(object message, Exception exception) => log.Info(message, exception);
		public void InfoFormat(string format, params object[] args) => log.InfoFormat(format, args);
		public void Warn(object message) => log.Warn(message);
		public void Warn(object message, Exception exception) => log.Warn(message, exception);
		public void WarnFormat(string format, params object[] args) => log.WarnFormat(format, args);
	}
}
