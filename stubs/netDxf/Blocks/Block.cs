// Stand-in for the netDxf library (not served by any package registry here): named blocks of
// entities, written to the DXF BLOCKS section, own code.
using System.Collections.Generic;
using netDxf.Entities;

namespace netDxf.Blocks
{
    public class Block
    {
        public Block(string name)
        {
            Name = name;
            Entities = new List<EntityObject>();
        }

        public string Name { get; }

        public List<EntityObject> Entities { get; }
    }
}
