namespace Model
{
    /// <summary>
    /// A note the flow view shows beside a channel, a group, a gating group or on the canvas.
    /// </summary>
    public class Annotation
    {
        public enum AnnotationType
        {
            Channel,
            Group,
            GatingGroup,
            Canvas
        }

        public Annotation(uint id, string title, string content, AnnotationType annoType)
        {
            Id = id;
            Title = title;
            Content = content;
            AnnoType = annoType;
        }

        public uint Id { get; }

        public string Title { get; set; }

        public string Content { get; set; }

        public AnnotationType AnnoType { get; }
    }
}
