/*
 * Builds and recalculates employees' pay templates for a pay run. Process makes one template per
 * employee with standard pay and prices each line through CalculateAmount. Each line's hours come
 * from the timesheet summaries where an entry matches, otherwise from standard pay. The four
 * public methods all call Recompute; their flags choose whether hours or amount is derived and
 * whether the rate is taken from the employee.
 */
namespace VALNEVIK.ARLive.Services
{
    public class PayRunTemplateContainerService : ContainerService<IPayRunTemplateReferenceDataContainer, IPayRunTemplateContainerResult>
    {
        public IEmployeePaymentTemplate RecalculateHours(IPayRunTemplateReferenceDataContainer container, IEmployeePaymentTemplate employeePaymentTemplate, IEmployeePaymentTemplateFinancialLine editedLine)
        {
            return Recompute(container, employeePaymentTemplate, editedLine, true, false);
        }

        public IEmployeePaymentTemplate RecalculateAmount(IPayRunTemplateReferenceDataContainer container, IEmployeePaymentTemplate employeePaymentTemplate, IEmployeePaymentTemplateFinancialLine editedLine)
        {
            return Recompute(container, employeePaymentTemplate, editedLine, false, false);
        }

        public IEmployeePaymentTemplate CalculateHours(IPayRunTemplateReferenceDataContainer container, IEmployeePaymentTemplate employeePaymentTemplate, IEmployeePaymentTemplateHourlyLine editedLine)
        {
            return Recompute(container, employeePaymentTemplate, editedLine, true, true);
        }

        public IEmployeePaymentTemplate CalculateAmount(IPayRunTemplateReferenceDataContainer container, IEmployeePaymentTemplate employeePaymentTemplate, IEmployeePaymentTemplateFinancialLine editedLine)
        {
            return Recompute(container, employeePaymentTemplate, editedLine, false, true);
        }

        protected override void Process(IPayRunTemplateReferenceDataContainer container, IExecutionContext context, IPayRunTemplateContainerResult result)
        {
            // Employees whose StandardPay is null get no template.
            result.EmployeePaymentTemplates = container.Employees.Where(e => e.StandardPay != null).Select(employee =>
            {
                var template = ARLiveDynamicType<IEmployeePaymentTemplate>.NewInstance();
                template.EmployeeId = employee.EmployeeId;
                template.Lines = new List<IEmployeePaymentTemplateFinancialLine>();
                foreach (var standard in employee.StandardPay)
                {
                    var line = ARLiveDynamicType<IEmployeePaymentTemplateHourlyLine>.NewInstance();
                    line.PayrollCategoryId = standard.PayrollCategoryId;
                    // Timesheet hours replace standard hours only where a summary matches both the
                    // employee and the category; a null summary list or no match falls back to
                    // standard hours.
                    line.Hours = container.TimesheetSummaries?.FirstOrDefault(t => t.EmployeeId == employee.EmployeeId && t.PayrollCategoryId == line.PayrollCategoryId)?.Hours ?? standard.Hours;
                    template.Lines.Add(line);
                    // Each line is priced as it is added, so the template's totals are recomputed
                    // after every line and are complete after the last one.
                    CalculateAmount(container, template, line);
                }

                return template;
            }).ToList();
            // True if any employee turns 18 after the payment date. A missing birth date or
            // payment date makes the comparison false for that employee.
            result.NeedCheckSGAmountForUnderEighteenEmployee = container.Employees.Any(e => e.DateOfBirth?.AddYears(18) > container.PayRunParameters?.PaymentDate);
        }

        // Calculating takes the rate from the reference data, recalculating keeps the line's edited rate. Super guarantee,
        // where the payroll settings put it in the pay run, is their rate of the total.
        private static IEmployeePaymentTemplate Recompute(IPayRunTemplateReferenceDataContainer container, IEmployeePaymentTemplate template, IEmployeePaymentTemplateFinancialLine line, bool hours, bool calculate)
        {
            var settings = container?.PayrollSettings;
            // When calculating, First throws if the template's employee is not among the
            // container's employees.
            line.Rate = calculate ? container.Employees.First(e => e.EmployeeId == template.EmployeeId).HourlyRate : line.Rate;
            // When amount is derived, it is hours × rate rounded to cents with midpoints away from
            // zero: 1.5 h at 10.03 gives 15.045, which becomes 15.05. When hours are derived, the
            // amount is kept.
            line.Amount = hours ? line.Amount : Math.Round(line.Hours * line.Rate, 2, MidpointRounding.AwayFromZero);
            // When hours are derived, hours = amount ÷ rate, so 300 at 40 gives 7.5. A zero rate
            // leaves the hours unchanged rather than dividing by zero.
            line.Hours = !hours || line.Rate == 0 ? line.Hours : Math.Round(line.Amount / line.Rate, 2, MidpointRounding.AwayFromZero);
            // The edited line replaces the template's line of the same payroll category, and other
            // lines are kept.
            template.Lines = template.Lines.Select(l => l.PayrollCategoryId == line.PayrollCategoryId ? line : l).ToList();
            template.TotalHours = template.Lines.Sum(l => l.Hours);
            template.TotalAmount = template.Lines.Sum(l => l.Amount);
            // Super is the total times the settings' rate as a percentage, so 2000 at 11.5 gives
            // 230.00. It is 0 without settings or when the flag is off.
            template.SuperAmount = settings?.SuperannuationGuaranteeInPayRun == true ? Math.Round(template.TotalAmount * settings.SuperannuationGuaranteeRate / 100, 2, MidpointRounding.AwayFromZero) : 0;
            return template;
        }
    }
}
