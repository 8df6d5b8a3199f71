using System;

namespace SelviZa.ViewPlexLib
{
    /// <summary>
    /// Type of the dragged element.
    /// </summary>
	[Serializable]
	public enum DraggableAssetType
	{
        /// <summary>
        /// The numbers are fixed explicitly. UNKNOWN covers every asset outside the first four
        /// kinds.
        /// </summary>
        IMAGE_PAIR=0,/// A stereo image pair.
        IMAGE=1,     /// A mono image.
        DTM=2,       /// Elevation data, e.g. a height map or DSM.
        ORTHO=3,     /// Texture data, e.g. an orthoprojected image.
        UNKNOWN=4    /// Any other possible type.
	}
}
