/*
 * Builds the default program set: 22 temperature programs named Prg.1 to Prg.22, each holding 7
 * days of the same 6 timed steps. Each call creates new lists and step objects, so no two programs
 * or days share a step. Editing one day therefore leaves the others unchanged.
 */
using System;
using System.Collections.Generic;

namespace HomeControl.DataItems.WeldaNix
{
    public class DefaultData
    {
        public List<ProgramScheduler> SetupDefaultPrograms()
        {
            List<ProgramScheduler> programs = new List<ProgramScheduler>();
            for (int prgNum = 0; prgNum < 22; prgNum++)
            {
                programs.Add(new ProgramScheduler());
                // Names are one-based: index 0 gets Prg.1 and index 21 gets Prg.22.
                programs[prgNum].Name = ("Prg." + (prgNum + 1));
                programs[prgNum].TemperatureProgram = true;
                programs[prgNum].Days = SetupDays();
            }

            return programs;
        }

        protected List<ProgramDay> SetupDays()
        {
            List<ProgramDay> days = new List<ProgramDay>();
            for (int dayNum = 0; dayNum < 7; dayNum++)
            {
                days.Add(new ProgramDay());
                days[dayNum].Steps = SetupSteps();
            }

            return days;
        }

        protected List<ProgramStep> SetupSteps()
        {
            List<ProgramStep> steps = new List<ProgramStep>();
            for (int stepNum = 0; stepNum < 6; stepNum++)
            {
                steps.Add(new ProgramStep());
            }

            // All steps carry the same date and differ only in time: 06:00 22.5, 07:30 20, 09:30
            // 19, 13:00 22, 16:00 22.5 and 23:50 21, in rising time order.
            steps[0].Temperature = 22.5;
            steps[0].TimeValue1 = new DateTime(2020, 1, 1, 6, 0, 0);
            steps[1].Temperature = 20;
            steps[1].TimeValue1 = new DateTime(2020, 1, 1, 7, 30, 0);
            steps[2].Temperature = 19;
            steps[2].TimeValue1 = new DateTime(2020, 1, 1, 9, 30, 0);
            steps[3].Temperature = 22;
            steps[3].TimeValue1 = new DateTime(2020, 1, 1, 13, 0, 0);
            steps[4].Temperature = 22.5;
            steps[4].TimeValue1 = new DateTime(2020, 1, 1, 16, 0, 0);
            steps[5].Temperature = 21;
            steps[5].TimeValue1 = new DateTime(2020, 1, 1, 23, 50, 0);
            return steps;
        }
    }
}
