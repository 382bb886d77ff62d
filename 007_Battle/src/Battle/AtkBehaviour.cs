/*
 * Declares an attack behaviour whose constructor and action-tree generation do nothing.
 */
namespace Battle {
    public class AtkBehaviour {
        public AtkBehaviour() {
        }

        public void GenerateActionTree() {
        }
    }
}
