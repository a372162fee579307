/*
 * Turns the terms of use for the current UI culture into WPF text blocks for display.
 * GetTermsAsUIElementsAsync fetches the raw text for LocalizationService's culture name and hands
 * it to ParseJsonTerms. ParseJsonTerms deserializes it into TermsDocument and emits one or two
 * TextBlocks per part. Each block goes through CreateFormattedTextBlock, which turns **bold** and
 * __underline__ markers into styled runs. Load and parse errors are shown in a message box and
 * produce an empty or partial list instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace torvetec.Services
{
    /// <summary>
    /// The shape of the JSON payload. When Content is set, it is shown as a single block and
    /// Sections is not used.
    /// </summary>
    public class TermsDocument
    {
        public string Title { get; set; }
        public string Content { get; set; } // Plain text content
        public List<TermsSection> Sections { get; set; }
    }

    public class TermsSection
    {
        /// <summary>
        /// Selects the layout in ParseJsonTerms. Values are matched case-sensitively, and an
        /// unknown or missing type falls to the justified plain-text default.
        /// </summary>
        public string Type { get; set; }
        public string Title { get; set; }
        public string Text { get; set; }
        public bool IsBold { get; set; }
    }

    public class TermsOfUseService
    {
        /// <summary>
        /// Gets the raw terms of use content
        /// </summary>
        /// <returns>The raw content of the terms</returns>
        public async Task<string> GetRawTermsAsync()
        {
            try
            {
                // Task.FromResult only wraps a value that is computed synchronously. The lookup
                // therefore runs on the caller's thread, and any exception it throws is caught
                // here.
                return await Task.FromResult(Resources.TermsOfUseResources.GetTermsOfUseForCulture(LocalizationService.Instance.CurrentCulture.Name));
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Error loading terms of use: {ex.Message}", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the terms of use formatted as a collection of WPF UI elements
        /// </summary>
        /// <param name="format">The format detection type (json or markdown)</param>
        /// <returns>List of UI elements representing the formatted terms</returns>
        public async Task<List<UIElement>> GetTermsAsUIElementsAsync(string format = "json")
        {
            var result = new List<UIElement>();
            var termsContent = await GetRawTermsAsync();
            
            if (string.IsNullOrEmpty(termsContent))
                return result;
                
            // Always use JSON parsing now
            return ParseJsonTerms(termsContent);
        }
        
        /// <summary>
        /// Builds one wrapping TextBlock whose base size and weight come from the arguments.
        /// FindResource throws if the FontFamilyRoboto resource is missing from application
        /// resources.
        /// </summary>
        private TextBlock CreateFormattedTextBlock(string text, Thickness margin, double? fontSize = null, bool defaultBold = false, TextAlignment alignment = TextAlignment.Left)
        {
            var textBlock = new TextBlock
            {
                TextWrapping = TextWrapping.Wrap,
                Margin = margin,
                TextAlignment = alignment,
                FontFamily = (FontFamily)Application.Current.FindResource("FontFamilyRoboto")
            };
            
            if (fontSize != null)
                textBlock.FontSize = fontSize.Value;
                
            if (defaultBold)
                textBlock.FontWeight = FontWeights.Bold;
            
            // Matches non-greedy pairs, with group 2 holding the text inside ** and group 3 the
            // text inside __. Markup does not nest: **__x__** becomes a bold run whose text is
            // __x__. A lone ** with no closing pair stays literal. The text must not be null, and
            // every caller passes a non-null string.
            string pattern = @"(\*\*(.*?)\*\*|__(.*?)__)";
            MatchCollection matches = Regex.Matches(text, pattern);
            
            // With no markers, the plain Text property is used; otherwise the content is built
            // only from Inlines.
            if (matches.Count == 0)
            {
                textBlock.Text = text;
                return textBlock;
            }
            
            // lastIndex marks the end of the previous marker. For example, in "Read **all** terms"
            // the match is at index 5 with length 7. That gives a plain run "Read ", then a bold
            // run "all", then lastIndex 12, and finally a plain run " terms".
            int lastIndex = 0;
            
            foreach (Match match in matches)
            {
                if (match.Index > lastIndex)
                {
                    string normalText = text.Substring(lastIndex, match.Index - lastIndex);
                    textBlock.Inlines.Add(new Run(normalText));
                }
                
                // Determine which format was matched
                Inline formattedInline;
                // Only the ** alternative starts with **, which shows which group holds the text.
                // Runs inherit the block's weight, so underlined text inside a bold block is also
                // bold.
                if (match.Value.StartsWith("**"))
                {
                    // Bold text
                    formattedInline = new Run(match.Groups[2].Value) { FontWeight = FontWeights.Bold };
                }
                else // __ format
                {
                    // Underlined text
                    formattedInline = new Run(match.Groups[3].Value)
                    {
                        TextDecorations = TextDecorations.Underline
                    };
                }
                
                textBlock.Inlines.Add(formattedInline);
                
                lastIndex = match.Index + match.Length;
            }
            
            if (lastIndex < text.Length)
            {
                string remainingText = text.Substring(lastIndex);
                textBlock.Inlines.Add(new Run(remainingText));
            }
            
            return textBlock;
        }

        /// <summary>
        /// Parses terms document in JSON format into UI elements
        /// </summary>
        /// <param name="jsonContent">The JSON content to parse</param>
        /// <returns>List of UI elements representing the formatted terms</returns>
        private List<UIElement> ParseJsonTerms(string jsonContent)
        {
            var result = new List<UIElement>();
            
            try
            {
                // Case-insensitive names let title, Title or TITLE fill the same property.
                var options = new JsonSerializerOptions
                {
                    PropertyNameCaseInsensitive = true
                };
                
                var document = JsonSerializer.Deserialize<TermsDocument>(jsonContent, options);
                
                if (document == null)
                    return result;

                // Add title
                if (!string.IsNullOrEmpty(document.Title))
                {
                    // The document title is always bold at size 16 with a 15-unit gap below it,
                    // whatever any section flag says.
                    var titleBlock = CreateFormattedTextBlock(document.Title,
                                                            new Thickness(0, 0, 0, 15),
                                                            16,
                                                            defaultBold: true);
                    result.Add(titleBlock);
                }

                // Handle simple content format
                if (!string.IsNullOrEmpty(document.Content))
                {
                    var contentBlock = CreateFormattedTextBlock(document.Content,
                                                              new Thickness(0, 0, 0, 15));
                    result.Add(contentBlock);
                    // Returning here means a document that has both Content and Sections renders
                    // only the title and the content.
                    return result;
                }

                // Process sections
                if (document.Sections != null)
                {
                    foreach (var section in document.Sections)
                    {
                        // A null Type goes to default, and so does any spelling that differs in
                        // case, such as Disclaimer.
                        switch (section.Type)
                        {
                            case "disclaimer":
                            case "disclaimerText":
                                // Disclaimers are centred and are bold only when IsBold is set; a
                                // null Text renders as an empty block.
                                var disclaimerBlock = CreateFormattedTextBlock(section.Text ?? string.Empty,
                                                                             new Thickness(0, 0, 0, 15),
                                                                             defaultBold: section.IsBold,
                                                                             alignment: TextAlignment.Center);
                                result.Add(disclaimerBlock);
                                break;

                            case "sectionTitle":
                                var titleBlock = CreateFormattedTextBlock(section.Text ?? string.Empty,
                                                                        new Thickness(0, 10, 0, 5),
                                                                        defaultBold: true);
                                result.Add(titleBlock);
                                break;

                            case "sectionText":
                                var textBlock = CreateFormattedTextBlock(section.Text ?? string.Empty,
                                                                       new Thickness(0, 0, 0, 15),
                                                                       defaultBold: section.IsBold,
                                                                       alignment: TextAlignment.Justify);
                                result.Add(textBlock);
                                break;
                                
                            // One entry becomes two blocks, a title followed by a justified body,
                            // and IsBold applies to both.
                            case "section":
                                // Section title in bold
                                var sectionTitleBlock = CreateFormattedTextBlock(section.Title ?? string.Empty,
                                                                              new Thickness(0, 10, 0, 5),
                                                                              defaultBold: section.IsBold);
                                result.Add(sectionTitleBlock);

                                // Section content
                                var contentBlock = CreateFormattedTextBlock(section.Text ?? string.Empty,
                                                                         new Thickness(0, 0, 0, 15),
                                                                         defaultBold: section.IsBold,
                                                                         alignment: TextAlignment.Justify);
                                result.Add(contentBlock);
                                break;

                            default:
                                var defaultTextBlock = CreateFormattedTextBlock(section.Text ?? string.Empty,
                                                                              new Thickness(0, 0, 0, 15),
                                                                              alignment: TextAlignment.Justify);
                                result.Add(defaultTextBlock);
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Blocks built before the failure stay in result, so a bad section yields a
                // partial list after the message.
                MessageBox.Show($"Error parsing terms of use: {ex.Message}", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }

            return result;
        }
    }
}
