using System.Collections.Generic;
using UnityEngine;
using TMPro;

namespace JalriVia
{
    public class JalriVia : MonoBehaviour
    {
        public List<Material> skyboxMaterials;
        public TextMeshProUGUI skyboxIndex;
        public TextMeshProUGUI skyboxNameText;
        public TextMeshProUGUI helpText;

        public void SwitchSkybox(int direction) // If direction = 1, scroll forwards. If direction = -1, backwards
        {
            // Stepping forward from the last material jumps back by Count minus one, wrapping to
            // the first; stepping back from the first jumps forward as far, wrapping to the last.
            int difference = RenderSettings.skybox == skyboxMaterials[direction == 1 ? ^1 : 0] ? direction * (1 - skyboxMaterials.Count) : direction;
            RenderSettings.skybox = skyboxMaterials[skyboxMaterials.IndexOf(RenderSettings.skybox) + difference];
            // Shown as one-based position over total, e.g. third of eight reads "3/8".
            skyboxIndex.text = (skyboxMaterials.IndexOf(RenderSettings.skybox) + 1).ToString() + "/" + skyboxMaterials.Count;
            skyboxNameText.text = RenderSettings.skybox.name;
        }

        public void SwitchFirstOrLastSkybox(int direction) {
            // Forward moves to the last index; back moves by minus the current index, to index zero.
            int increment = direction == 1 ? skyboxMaterials.Count - 1 - skyboxMaterials.IndexOf(RenderSettings.skybox) : -skyboxMaterials.IndexOf(RenderSettings.skybox);
            RenderSettings.skybox = skyboxMaterials[skyboxMaterials.IndexOf(RenderSettings.skybox) + increment];
            skyboxIndex.text = (skyboxMaterials.IndexOf(RenderSettings.skybox) + 1).ToString() + "/" + skyboxMaterials.Count;
            skyboxNameText.text = RenderSettings.skybox.name;
        }
    }


}
