// Stand-in for the dyno program's brake regulator (part of its DataConnection API): a plain PID
// on the Kp, Ki and Kd settings.
using System;
using IxvaTor.Shared.Config;

namespace DataConnection
{
    public class BrakeRegPID
    {
        private double brake;
        private double integral;
        private double previousError;

        public BrakeRegPID(int startBrake)
        {
            brake = startBrake;
        }

        /// <summary>
        /// Seeds the regulator with the current speed, the integral and the brake.
        /// </summary>
        public void Init(double speed, double startIntegral, double startBrake)
        {
            brake = Math.Max(0, Math.Min(100, startBrake));
            integral = startIntegral;
            previousError = 0;
        }

        /// <summary>
        /// The brake, 0 to 100, that brings speed toward targetSpeed: a faster roller gets more
        /// brake. The other arguments are modes the stand-in does not have.
        /// </summary>
        public double CalcBrakeVal(double speed, double targetSpeed, double timeStep, bool torqueControl, bool loadControl, bool brakeSweep, double setPoint)
        {
            var error = speed - targetSpeed;
            if (timeStep > 0)
            {
                integral += error * timeStep;
            }
            var derivative = timeStep > 0 ? (error - previousError) / timeStep : 0;
            previousError = error;
            var common = AppConfig.Main.Common;
            // The error and the terms go where the data logging plug-in reads them.
            DynoDataConnection.RPMError = error;
            DynoDataConnection.KpTimesError = common.Kp * error;
            DynoDataConnection.KiTimesIntegratedError = common.Ki * integral;
            DynoDataConnection.KdTimesDErrorDt = common.Kd * derivative;
            DynoDataConnection.rawPID = brake + (DynoDataConnection.KpTimesError + DynoDataConnection.KiTimesIntegratedError + DynoDataConnection.KdTimesDErrorDt) * timeStep;
            brake = Math.Max(0, Math.Min(100, DynoDataConnection.rawPID));
            return brake;
        }
    }
}
