/*
 * MvvmCross bootstrap action that has the plugin loader load the Android Sqlite plugin.
 */
using Cirrious.CrossCore.Plugins;
using Plugin = Cirrious.MvvmCross.Plugins.Sqlite.Droid.Plugin;
using Cirrious.MvvmCross.Plugins.Sqlite;

public class SqlitePluginBootstrap
	: MvxLoaderPluginBootstrapAction<PluginLoader, Plugin>
{
}
