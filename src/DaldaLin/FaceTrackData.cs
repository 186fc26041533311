/*
 * Empty class with only a no-argument constructor.
 */
namespace DaldaLin
{
    class FaceTrackData
    {
        public FaceTrackData()
        {
        }
    }
}
