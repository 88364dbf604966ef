/*
 * Lets only one copy of the app run, using a named system mutex, then builds a
 * dependency-injection container of singletons. Views fetch their view model from the static
 * Services.
 */
using FileHandlerService.Service;
using DravaDex.Service;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Win32;
using SettingsComparator.Classes;
using SettingsComparator.Interfaces;
using SettingsComparator.Models;
using SettingsComparator.ViewModels;
using QuadeVo.Service;
using System;
using System.Threading;
using System.Windows;
using AlveTro.Service;


namespace SettingsComparator;

/// <summary>
/// Interaction logic for App.xaml
/// </summary>
public partial class App : Application
{
    public static IServiceProvider Services { get; private set; }

    /// <summary>
    /// Held in a field so the owned mutex stays reachable while the app runs.
    /// </summary>
    private Mutex mutex;
    private App() 
    {

        mutex = new Mutex(true, "SettingsComparator", out bool createdNew);
        if (!createdNew)
        {
            // A second copy quits here, before any services are built.
            Environment.Exit(0);
        }

        // Set in the constructor because view constructors call App.Services.GetRequiredService.
        Services = ConfigureServices();
    }

    /// <summary>
    /// Instantiate View and ViewModel injection
    /// </summary>
    private static IServiceProvider ConfigureServices()
    {
        var services = new ServiceCollection();
        
        services.AddSingleton<IViewViewModelAssociation, ViewViewModelAssociation>();
        
        // Four distinct classes share the name FileMatchService, so each is namespace-qualified.
        services.AddSingleton<FileHandlerService.Service.FileMatchService>();
        services.AddSingleton<AlveTro.Service.FileMatchService>();
        services.AddSingleton<DravaDex.Service.FileMatchService>();
        services.AddSingleton<QuadeVo.Service.FileMatchService>();
        
        services.AddSingleton<SettingsComparatorViewModel>();

        services.AddSingleton<FilterBySummary>();

        return services.BuildServiceProvider();
    }
}
