/*
 * Holds the user configuration and logger given by the container; InjectorExtention.AddStartUp
 * registers CleanUp for ICleanUp.
 */
using Common.Logger;
using Services.Configuration;

namespace GarneVik.Common.Bootstrap
{
    public interface ICleanUp
    {
    }

    public class CleanUp : ICleanUp
    {
        private readonly ILogger _logger;
        private readonly IUserCfg _userCfg;

        public CleanUp(IUserCfg userCfg, ILogger logger)
        {
            _userCfg = userCfg;
            _logger = logger;
        }
    }
}
