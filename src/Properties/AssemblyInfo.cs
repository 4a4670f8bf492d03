// Reads the log4net section of the program's .config file on the first logger call.
[assembly: log4net.Config.XmlConfigurator(Watch = false)]
