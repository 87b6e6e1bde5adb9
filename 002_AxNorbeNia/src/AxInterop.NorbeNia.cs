namespace AxNorbeNia {
    /// <summary>
    /// Implements the component's event interface, holding the hosting control it serves.
    /// </summary>
    public class AxImagePaintEventMulticaster : NorbeNia._IImagePaintEvents {

        private AxImagePaint parent;

        public AxImagePaintEventMulticaster(AxImagePaint parent) {
            this.parent = parent;
        }
    }
}
