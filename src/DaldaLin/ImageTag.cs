/*
 * Holds a person's name, three free-text feature descriptions and an integer rank.
 */
namespace DaldaLin
{
    public class ImageTag
    {
        public string PersonalName;
        public string FacialFeatures;
        public string PhysicalCharacteristics;
        public string ClothingFeatures;
        public int Rank;
    }
}
