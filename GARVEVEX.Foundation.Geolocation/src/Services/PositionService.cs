/*
 * Keeps the current position as a private copy. SetPosition stores a clone, GetPosition hands out
 * clones, and CreateInstance uses the held entity as a prototype for blank entities.
 */
using GARVEVEX.Foundation.Core.UnityExt;
using GARVEVEX.Foundation.Geolocation.Interfaces;
using GARVEVEX.Foundation.Geolocation.Models;

namespace GARVEVEX.Foundation.Geolocation.Services
{

    public class PositionService : IPositionService
    {

        private IPositionEntity _pos;

        public PositionService()
        {
            // A registered IPositionEntity decides the concrete entity type; if Resolve gives
            // null, PositionEntity is used.
            _pos = Resolver.Resolve<IPositionEntity>();
            if (_pos == null)
            {
                _pos = new PositionEntity();
            }
        }


        public void SetPosition(IPositionEntity pos)
        {
            if (pos != null)
            {
                _pos = pos.Clone();
            }
            else
            {
                // Null resets the held entity to a blank one, so HasValidPosition then returns
                // false.
                _pos = _pos?.Create();
            }
        }

        public IPositionEntity GetPosition()
        {
            return _pos?.Clone();
        }

        public bool HasValidPosition()
        {
            // Needs coordinates, a timestamp and an accuracy value, but does not require the
            // accuracy to pass IsAccurate.
            if (_pos != null && _pos.IsValid && _pos.Timestamp != null && _pos.Accuracy != null)
            {
                return true;
            }

            return false;
        }

        public IPositionEntity CreateInstance()
        {
            return _pos?.Create();
        }

    }

}
