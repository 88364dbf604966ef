/*
 * Marks a property with a sort key; if no value is given, the key is the source line where the
 * attribute is written, so sorting follows declaration order.
 */
using FileHandlerService;
using SettingsComparator.Helper;
using SettingsComparator.Models;
using System;

namespace SettingsComparator.Extensions
{
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
    public sealed class OrderAttribute : Attribute
    {
        private readonly int order_;

        public OrderAttribute([System.Runtime.CompilerServices.CallerLineNumber] int order = 0)
        {
            this.order_ = order;
        }

        public int Order { get { return order_; } }
    }
}
