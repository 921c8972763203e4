/*
 * Turns a bound category value into the list of family types offered for selection, with a leading
 * "none" entry. Convert parses the first bound value as a SelectCategory. The global smart details
 * tool type then decides which filter runs over the elements that SmartDetailsCacheController
 * returns for DetailSettings.doc. Because ProvideValue returns the instance itself, XAML can
 * declare the converter inline. A static helper also maps a family type's placement to a
 * DetailPlacementType.
 */
using Ac.Mui;
using QuariNia.Revit.FramingExtensions4D.Forms.SmartDetails.Controllers;
using QuariNia.Revit.FramingExtensions4D.Forms.SmartDetails.Model;
using QuariNia.Revit.FramingExtensions4D.Forms.SmartDetails.Model.Configurations;
using QuariNia.Wpf.Extensions;
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using QuariNia.Revit.FramingExtensions4D.Classes.WorkShop.VM;
using QuariNia.ElementUtils;
using System.Windows.Markup;

namespace QuariNia.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class StaticSmartDetailsCacheConverter : MarkupExtension, IMultiValueConverter
    {


        /// <inheritdoc />
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Any exception is swallowed and produces null, including a missing or null first
            // value and errors thrown by the filters. The filters run lazily inside AddRange, so
            // their errors are caught here too.
            try
            {
                // Only the first bound value is read; its string form must name a SelectCategory
                // member, otherwise the result is null.
                if (Enum.TryParse(values[0].ToString(), out SelectCategory selectedCategory))
                {

                    //means we are in smart detail mode
                    if (SmartDetailsGlobalSettings.SmartDetailsToolType.IsSmartDetails())
                    {

                        //means we are in smart details mode
                        return GetValidTypes(selectedCategory);
                    }
                    else
                    {
                        //means we are in  Fittings mode
                        return GetPointBasedTypes(selectedCategory);

                    }

                }

            }
            catch (Exception)
            {
                //Ignored
            }

            // Null comes back both on parse failure and after a caught exception.
            return null;
        }


        /// <summary>
        /// Keeps family symbols whose family is work-plane based or curve based. A symbol with a
        /// null Family, or any element that is not a FamilySymbol, is dropped.
        /// </summary>
        private List<ElementAndIdAndName> GetValidTypes(SelectCategory selectedCategory)
        {
            // The same cache query is used in both modes, so the modes differ only in the filter
            // that follows.
            var unFilteredElements = SmartDetailsCacheController.GetNonFilteredElementsByCategory(DetailSettings.doc, selectedCategory.ToBuiltinCategories(), true);

            // We add the none option
            var customListOfNames = new List<ElementAndIdAndName>()
            {
                new ElementAndIdAndName(null, ElementId.InvalidElementId, Localization.GetString("cNone"))
            };

            // Where is evaluated during AddRange, so the cached list is filtered in its original
            // order, after the none entry.
            customListOfNames.AddRange(unFilteredElements.Where(fs=>
            {
                if (fs.Elem is FamilySymbol elemType && elemType.Family?.FamilyPlacementType == FamilyPlacementType.WorkPlaneBased)
                {
                    return true;
                }

                if (fs.Elem is FamilySymbol elemType2 && elemType2.Family?.FamilyPlacementType == FamilyPlacementType.CurveBased)
                {
                    return true;
                }

                return false;
            }));


            return customListOfNames;
        }


        /// <summary>
        /// Picks a filter by category. The default keeps work-plane based symbols.
        /// FabricationDuctwork keeps every element. Fitting categories keep one-level based symbols
        /// whose part type passes IsValidFittingPartType.
        /// </summary>
        private List<ElementAndIdAndName> GetPointBasedTypes(SelectCategory selectedCategory)
        {
            var unFilteredElements = SmartDetailsCacheController.GetNonFilteredElementsByCategory(DetailSettings.doc, selectedCategory.ToBuiltinCategories(), true);

            Func<ElementAndIdAndName, bool> filterFunc = fs =>
            {
                // Unlike GetValidTypes, the default filter reads Family without a null check. A
                // symbol with a null Family throws, and Convert's catch then returns null.
                if (!(fs.Elem is FamilySymbol elemType)) return false;
                return elemType.Family.FamilyPlacementType == FamilyPlacementType.WorkPlaneBased;

            };

            if (selectedCategory == SelectCategory.FabricationDuctwork)
            {
                filterFunc = fs =>
                {
                    return true;
                };
            }

            // This check runs after the FabricationDuctwork one, so a category that passes
            // IsFitting ends up with the fitting filter whichever earlier filter was chosen.
            if (selectedCategory.IsFitting())
            {
                filterFunc = (fs) =>
                {
                    if (!(fs.Elem is FamilySymbol elemType)) return false;
                    return elemType.Family.FamilyPlacementType == FamilyPlacementType.OneLevelBased &&
                    SmartDetailSupportedCategories.IsValidFittingPartType(PartTypeUtils.GetPartType(elemType));
                };
            }

            // We add the none option
            var customListOfNames = new List<ElementAndIdAndName>()
            {
                new ElementAndIdAndName(null, ElementId.InvalidElementId, Localization.GetString("cNone"))
            };


            // Every result starts with the none entry (null element, InvalidElementId, localized
            // cNone), even when no element passes the filter.
            customListOfNames.AddRange(unFilteredElements.Where(filterFunc));

            return customListOfNames;
        }

        /// <summary>
        /// Maps curve-based families to LineBased and work-plane based ones to PointBased. Example:
        /// a FamilySymbol with a one-level based family, a non-FamilySymbol type, or null all give
        /// Undefined, because the null-conditional chain yields null.
        /// </summary>
        public static DetailPlacementType GetDetailPlacementType(ElementType fs)
        {
            var placementType = (fs as FamilySymbol)?.Family?.FamilyPlacementType;

            if (placementType == FamilyPlacementType.CurveBased)
                return DetailPlacementType.LineBased;



            if (placementType == FamilyPlacementType.WorkPlaneBased)
                return DetailPlacementType.PointBased;

            return DetailPlacementType.Undefined;
        }


        /// <inheritdoc />
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }

        /// <summary>
        /// Returning this lets the converter be written as a markup extension in XAML, so no
        /// resource entry has to be declared.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
    }
}
