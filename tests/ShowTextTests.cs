/*
 * Runs one floating text outside any scene: a ShowText prefab is cloned and driven frame by frame,
 * its scale and alpha sampled as it grows, holds, fades and is removed.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ShowTextTests {

	[Fact]
	public void FloatingTextGrowsHoldsFadesAndGoes () {
		GameObject.scene.Clear();
		GameObject prefab = new GameObject("ShowText", true);
		prefab.AddComponent<TextMesh>();
		prefab.AddComponent<ShowText>().timeShow = 1.0f;
		TextMesh text = (TextMesh)Object.Instantiate(prefab.GetComponent<TextMesh>(), new Vector3(1.0f, 2.0f, 0.0f), Quaternion.identity);

		Frames(15);
		Assert.InRange(text.transform.localScale.x, 0.4f, 0.6f);
		Frames(30);
		Assert.InRange(text.transform.localScale.x, 1.0f, 1.1f);
		Assert.Equal(1.0f, text.color.a);
		Frames(30);
		Assert.InRange(text.color.a, 0.1f, 0.9f);
		Assert.Contains(text.gameObject, GameObject.scene);
		Frames(30);
		Assert.DoesNotContain(text.gameObject, GameObject.scene);
	}

	/// <summary>
	/// Thirty frames make one second at the stub's deltaTime of 1/30; no scene builder is passed,
	/// as nothing loads.
	/// </summary>
	static void Frames (int count) {
		for (int i = 0; i < count; i++) {
			Object.Frame(null);
		}
	}
}
