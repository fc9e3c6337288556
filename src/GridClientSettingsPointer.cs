/*
 * Addresses one grid either by section, scene and side or by an SRD feature id. Kind records which
 * constructor ran, and the other kind's fields stay at their defaults.
 */
using System;

namespace Renraro.Model
{
	public class GridClientSettingsPointer
	{
		public readonly PointerKind Kind;

		public readonly Guid SectionId;
		public readonly Guid SceneId;
		public readonly SceneSide SceneSide;

		public readonly int FeatureID;

		public GridClientSettingsPointer(Guid sectionId, Guid sceneId, SceneSide sceneSide)
		{
			Kind = PointerKind.Scene;

			this.SectionId = sectionId;
			this.SceneId = sceneId;
			this.SceneSide = sceneSide;
		}

		public GridClientSettingsPointer(int srdfeatureId)
		{
			Kind = PointerKind.SRDFeature;
			this.FeatureID = srdfeatureId;
		}
	}
}
