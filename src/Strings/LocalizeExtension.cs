/*
 * Turns a resource key written in XAML into a live localized string. ProvideValue wraps a one-way
 * binding to LocalizationService's CurrentCulture in a MultiBinding whose converter looks the key
 * up. When the bound culture value changes, WPF re-runs the converter, so the text refreshes
 * without reloading the view.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using torvetec.Services;

namespace torvetec.Strings
{
    [MarkupExtensionReturnType(typeof(string))]
    public class LocalizeExtension : MarkupExtension
    {
        public string Key { get; set; } = string.Empty;

        public LocalizeExtension() { }

        public LocalizeExtension(string key)
        {
            Key = key;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // 绑定当前文化信息，以便响应其变化
            var cultureBinding = new Binding("CurrentCulture")
            {
                Source = LocalizationService.Instance,
                Mode = BindingMode.OneWay
            };

            // 创建多绑定，确保UI能响应文化信息的变化
            var multiBinding = new MultiBinding
            {
                Converter = new LocalizationConverter(Key),
                NotifyOnSourceUpdated = true
            };
            multiBinding.Bindings.Add(cultureBinding);

            // Returns what the MultiBinding produces for the target, so the property receives a
            // binding rather than a fixed string.
            return multiBinding.ProvideValue(serviceProvider);
        }
    }

    /// <summary>
    /// 本地化转换器
    /// </summary>
    public class LocalizationConverter : IMultiValueConverter
    {
        private readonly string _key;

        public LocalizationConverter(string key)
        {
            _key = key;
        }

        /// <summary>
        /// The culture value in values only triggers re-evaluation and is ignored; the text always
        /// comes from the service by key.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return LocalizationService.Instance.GetString(_key);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
