// Stand-in for the netDxf library (not served by any package registry here): a drawing of blocks
// and entities saved as DXF text (HEADER, TABLES, BLOCKS, ENTITIES), own code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using netDxf.Blocks;
using netDxf.Entities;
using netDxf.Header;
using netDxf.Tables;

namespace netDxf
{
    public class DxfDocument
    {
        public DxfDocument(DxfVersion version)
        {
            Version = version;
            DrawingVariables = new HeaderVariables();
            Blocks = new List<Block>();
            Entities = new List<EntityObject>();
        }

        public DxfVersion Version { get; }

        public HeaderVariables DrawingVariables { get; }

        public List<Block> Blocks { get; }

        public List<EntityObject> Entities { get; }

        /// <summary>
        /// Writes the drawing to the file; a block that an insert names and Blocks lacks is written
        /// too. Gives false when the file can't be written.
        /// </summary>
        public bool Save(string file)
        {
            var blocks = Blocks.ToList();
            var pending = new Queue<EntityObject>(Entities.Concat(blocks.SelectMany(x => x.Entities)));
            while (pending.Count > 0)
            {
                var insert = pending.Dequeue() as Insert;
                if (insert != null && blocks.All(x => x.Name != insert.Block.Name))
                {
                    blocks.Add(insert.Block);
                    insert.Block.Entities.ForEach(pending.Enqueue);
                }
            }
            var all = Entities.Concat(blocks.SelectMany(x => x.Entities)).ToList();

            var body = new StringWriter();
            var writer = new DxfTextWriter(body);
            WriteTables(writer, blocks, all);
            WriteBlocks(writer, blocks);
            writer.Write(0, "SECTION");
            writer.Write(2, "ENTITIES");
            foreach (var entity in Entities)
            {
                entity.Write(writer);
            }
            writer.Write(0, "ENDSEC");
            writer.Write(0, "EOF");

            try
            {
                using (var stream = new StreamWriter(file))
                {
                    var header = new DxfTextWriter(stream);
                    header.Write(0, "SECTION");
                    header.Write(2, "HEADER");
                    header.Write(9, "$ACADVER");
                    header.Write(1, "AC1027");
                    header.Write(9, "$HANDSEED");
                    header.Write(5, writer.HandleSeed.ToString("X"));
                    header.Write(9, "$INSUNITS");
                    header.Write(70, (int)DrawingVariables.InsUnits);
                    header.Write(9, "$LTSCALE");
                    header.Write(40, DrawingVariables.LtScale);
                    header.Write(9, "$PDMODE");
                    header.Write(70, (int)DrawingVariables.PdMode);
                    header.Write(9, "$PDSIZE");
                    header.Write(40, DrawingVariables.PdSize);
                    header.Write(0, "ENDSEC");
                    stream.Write(body.ToString());
                }
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        private static void WriteTables(DxfTextWriter writer, List<Block> blocks, List<EntityObject> entities)
        {
            writer.Write(0, "SECTION");
            writer.Write(2, "TABLES");

            WriteTableStart(writer, "LTYPE", 1);
            writer.WriteTableRecord("LTYPE", "AcDbLinetypeTableRecord", "CONTINUOUS");
            writer.Write(70, 0);
            writer.Write(3, "Solid line");
            writer.Write(72, 65);
            writer.Write(73, 0);
            writer.Write(40, 0.0);
            writer.Write(0, "ENDTAB");

            var layers = new[] { Layer.Default.Name }.Concat(entities.Select(x => x.Layer.Name)).Distinct().ToList();
            WriteTableStart(writer, "LAYER", layers.Count);
            foreach (var layer in layers)
            {
                writer.WriteTableRecord("LAYER", "AcDbLayerTableRecord", layer);
                writer.Write(70, 0);
                writer.Write(62, 7);
                writer.Write(6, "CONTINUOUS");
            }
            writer.Write(0, "ENDTAB");

            var styles = new[] { TextStyle.Default }.Concat(entities.SelectMany(x => x.Styles))
                .GroupBy(x => x.Name).Select(x => x.First()).ToList();
            WriteTableStart(writer, "STYLE", styles.Count);
            styles.ForEach(x => x.Write(writer));
            writer.Write(0, "ENDTAB");

            var blockNames = new[] { "*Model_Space", "*Paper_Space" }.Concat(blocks.Select(x => x.Name)).ToList();
            WriteTableStart(writer, "BLOCK_RECORD", blockNames.Count);
            foreach (var name in blockNames)
            {
                writer.WriteTableRecord("BLOCK_RECORD", "AcDbBlockTableRecord", name);
            }
            writer.Write(0, "ENDTAB");

            writer.Write(0, "ENDSEC");
        }

        private static void WriteTableStart(DxfTextWriter writer, string name, int count)
        {
            writer.Write(0, "TABLE");
            writer.Write(2, name);
            writer.WriteHandle();
            writer.Write(100, "AcDbSymbolTable");
            writer.Write(70, count);
        }

        private static void WriteBlocks(DxfTextWriter writer, List<Block> blocks)
        {
            writer.Write(0, "SECTION");
            writer.Write(2, "BLOCKS");
            foreach (var block in new[] { new Block("*Model_Space"), new Block("*Paper_Space") }.Concat(blocks))
            {
                writer.Write(0, "BLOCK");
                writer.WriteHandle();
                writer.Write(100, "AcDbEntity");
                writer.Write(8, Layer.Default.Name);
                writer.Write(100, "AcDbBlockBegin");
                writer.Write(2, block.Name);
                writer.Write(70, 0);
                writer.Write(10, Vector3.Zero);
                writer.Write(3, block.Name);
                writer.Write(1, string.Empty);
                foreach (var entity in block.Entities)
                {
                    entity.Write(writer);
                }
                writer.Write(0, "ENDBLK");
                writer.WriteHandle();
                writer.Write(100, "AcDbEntity");
                writer.Write(8, Layer.Default.Name);
                writer.Write(100, "AcDbBlockEnd");
            }
            writer.Write(0, "ENDSEC");
        }
    }
}
