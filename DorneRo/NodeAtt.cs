/*
 * Holds the drawing attributes of one node in a tree diagram (size, border, colours, spacing
 * values with their unit, text items and the connector line) together with its parent and child
 * links. The change-notifying setters raise AnyChanged and then a property-specific event, but
 * only when the value actually changes, so listeners can redraw. AddChild builds the tree links
 * and Remove undoes them, while Leve derives the depth from the Parent chain. Copy gives a
 * duplicate through Obj2Byt, while CopyTo transfers only appearance values onto an existing node.
 * NodePath turns a node's Location and size into a rectangular GraphicsPath.
 */
namespace DorneRo
{
    using WcfService_seldarex_i;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Runtime.Serialization.Formatters.Binary;

    [Serializable]
    public class NodeAtt
    {
        /// <summary>
        /// Depth cache: -1 means not yet computed, and the Leve getter fills it on first read.
        /// </summary>
        private int leve = -1;
        private bool display = true;
        private string id = "-1";
        private string upId = "0";
        /// <summary>
        /// Parent and childs are set together only by AddChild; assigning Parent or Childs directly
        /// does not keep the other side in step.
        /// </summary>
        private NodeAtt parent;
        private List<NodeAtt> childs = new List<NodeAtt>();
        private int width = 40;
        private DanWei widthDanwei;
        private int height = 70;
        private DanWei heightDanwei;
        /// <summary>
        /// Public field, not a property, so CopyTo's reflection over properties never copies it and
        /// no change event covers it.
        /// </summary>
        public Point Location = new Point(0, 0);
        private Color borderColor = Color.Red;
        private int borderSize = 1;
        private DanWei borderSizeDanwei;
        private Color backColor = Color.Yellow;
        private List<ItemAtt> items = new List<ItemAtt>();
        private LineAtt line = new LineAtt();
        private int juliLine = 40;
        private DanWei juliLineDanwei;
        private int juliChild = 50;
        private DanWei juliChildDanwei;
        private int juliBrother = 20;
        private DanWei juliBrotherDanwei;
        private int ppi = 300;

        /// <summary>
        /// The events are NonSerialized on their backing fields, so serializing a node leaves its
        /// subscribers out. AnyChanged fires for every change-raising property, always before the
        /// specific event.
        /// </summary>
        [field: NonSerialized]
        public event NodeAttChanged AnyChanged;

        [field: NonSerialized]
        public event NodeAttChanged PpiChanged;

        [field: NonSerialized]
        public event NodeAttChanged WidthChanged;

        [field: NonSerialized]
        public event NodeAttChanged HeightChanged;

        [field: NonSerialized]
        public event NodeAttChanged BorderColorChanged;

        [field: NonSerialized]
        public event NodeAttChanged BorderSizeChanged;

        [field: NonSerialized]
        public event NodeAttChanged BackColorChanged;

        [field: NonSerialized]
        public event NodeAttChanged JuliLineChanged;

        [field: NonSerialized]
        public event NodeAttChanged JuliChildChanged;

        [field: NonSerialized]
        public event NodeAttChanged JuliBrotherChanged;

        public int Leve
        {
            // Counts this node plus each ancestor, starting from -1, so a root gives 0 and a
            // grandchild of the root gives 2. The result is stored, so a later change of Parent is
            // not seen until Leve is set back to -1.
            get
            {
                if (leve != -1)
                {
                    return leve;
                }
                else
                {
                    for (NodeAtt now = this; now != null; now = now.Parent)
                    {
                        leve += 1;
                    }
                    return leve;
                }

            }
            set
            {
                leve = value;
            }
        }

        public int Ppi
        {
            get
            {
                return ppi;
            }
            set
            {
                // An equal value returns early, so reassigning the same number raises no events;
                // Width, Height, BorderColor, BorderSize, BackColor and the three Juli properties
                // follow the same pattern.
                if (ppi != value)
                {
                    ppi = value;
                    if (AnyChanged != null)
                    {
                        AnyChanged(this);
                    }
                    if (PpiChanged != null)
                    {
                        PpiChanged(this);
                    }
                }
            }
        }

        public string Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        public string UpId
        {
            get
            {
                return upId;
            }
            set
            {
                upId = value;
            }
        }

        public NodeAtt Parent
        {
            get
            {
                return parent;
            }
            set
            {
                parent = value;
            }
        }

        public List<NodeAtt> Childs
        {
            get
            {
                return childs;
            }
            set
            {
                childs = value;
            }
        }

        public int Width
        {
            get
            {
                return width;
            }
            set
            {
                if (width != value)
                {
                    width = value;
                    if (AnyChanged != null)
                    {
                        AnyChanged(this);
                    }
                    if (WidthChanged != null)
                    {
                        WidthChanged(this);
                    }
                }
            }
        }

        /// <summary>
        /// Unit setters like this one raise no event, so changing only a unit does not notify
        /// AnyChanged listeners.
        /// </summary>
        public DanWei WidthDanwei
        {
            get
            {
                return widthDanwei;
            }
            set
            {
                widthDanwei = value;
            }
        }

        public int Height
        {
            get
            {
                return height;
            }
            set
            {
                if (height != value)
                {
                    height = value;
                    if (AnyChanged != null)
                    {
                        AnyChanged(this);
                    }
                    if (HeightChanged != null)
                    {
                        HeightChanged(this);
                    }
                }
            }
        }

        public DanWei HeightDanwei
        {
            get
            {
                return heightDanwei;
            }
            set
            {
                heightDanwei = value;
            }
        }

        public Color BorderColor
        {
            get
            {
                return borderColor;
            }
            set
            {
                // Color equality also compares how the colour was made, so Color.Red and
                // Color.FromArgb(255, 0, 0) count as different and still raise the events.
                if (borderColor != value)
                {
                    borderColor = value;
                    if (AnyChanged != null)
                    {
                        AnyChanged(this);
                    }
                    if (BorderColorChanged != null)
                    {
                        BorderColorChanged(this);
                    }
                }
            }
        }

        public int BorderSize
        {
            get
            {
                return borderSize;
            }
            set
            {
                if (borderSize != value)
                {
                    borderSize = value;
                    if (AnyChanged != null)
                    {
                        AnyChanged(this);
                    }
                    if (BorderSizeChanged != null)
                    {
                        BorderSizeChanged(this);
                    }
                }
            }
        }

        public DanWei BorderSizeDanwei
        {
            get
            {
                return borderSizeDanwei;
            }
            set
            {
                borderSizeDanwei = value;
            }
        }

        public Color BackColor
        {
            get
            {
                return backColor;
            }
            set
            {
                if (backColor != value)
                {
                    backColor = value;
                    if (AnyChanged != null)
                    {
                        AnyChanged(this);
                    }
                    if (BackColorChanged != null)
                    {
                        BackColorChanged(this);
                    }
                }
            }
        }

        public List<ItemAtt> Items
        {
            get
            {
                return items;
            }
            set
            {
                items = value;
            }
        }

        public LineAtt Line
        {
            get
            {
                return line;
            }
            set
            {
                line = value;
            }
        }

        public int JuliLine
        {
            get
            {
                return juliLine;
            }
            set
            {
                if (juliLine != value)
                {
                    juliLine = value;
                    if (AnyChanged != null)
                    {
                        AnyChanged(this);
                    }
                    if (JuliLineChanged != null)
                    {
                        JuliLineChanged(this);
                    }
                }
            }
        }

        public DanWei JuliLineDanwei
        {
            get
            {
                return juliLineDanwei;
            }
            set
            {
                juliLineDanwei = value;
            }
        }

        public int JuliChild
        {
            get
            {
                return juliChild;
            }
            set
            {
                if (juliChild != value)
                {
                    juliChild = value;
                    if (AnyChanged != null)
                    {
                        AnyChanged(this);
                    }
                    if (JuliChildChanged != null)
                    {
                        JuliChildChanged(this);
                    }
                }
            }
        }

        public DanWei JuliChildDanwei
        {
            get
            {
                return juliChildDanwei;
            }
            set
            {
                juliChildDanwei = value;
            }
        }

        public int JuliBrother
        {
            get
            {
                return juliBrother;
            }
            set
            {
                if (juliBrother != value)
                {
                    juliBrother = value;
                    if (AnyChanged != null)
                    {
                        AnyChanged(this);
                    }
                    if (JuliBrotherChanged != null)
                    {
                        JuliBrotherChanged(this);
                    }
                }
            }
        }

        public DanWei JuliBrotherDanwei
        {
            get
            {
                return juliBrotherDanwei;
            }
            set
            {
                juliBrotherDanwei = value;
            }
        }

        public bool Display
        {
            get
            {
                return display;
            }
            set
            {
                display = value;
            }
        }

        /// <summary>
        /// Appends without checking for duplicates or detaching the node from an earlier parent,
        /// then points the node back at this one.
        /// </summary>
        public void AddChild(NodeAtt node)
        {
            Childs.Add(node);
            node.Parent = this;
        }

        public void Remove()
        {
            remove(this);
        }

        /// <summary>
        /// Detaches node from its parent, then recurses into each child, so every node in the
        /// subtree is taken out of its parent's list. Exceptions from the first step are swallowed,
        /// which covers a root whose Parent is null. ToArray snapshots the list because each
        /// recursive call removes that child from node.childs while the loop runs. Parent fields
        /// stay set. Example: with A→B→C, Remove on A takes A out of its parent and leaves A and B
        /// with empty Childs.
        /// </summary>
        private void remove(NodeAtt node)
        {
            try
            {
                node.Parent.Childs.Remove(node);
            }
            catch (Exception)
            {
            }
            foreach (NodeAtt child in node.childs.ToArray())
            {
                remove(child);
            }
        }

        public delegate void NodeAttChanged(NodeAtt nodeAtt);

        /// <summary>
        /// Returns a duplicate made by a round trip to bytes and back through Obj2Byt; since the
        /// class is Serializable and parent and childs are ordinary fields, a serializer that
        /// follows the object graph carries the linked nodes along.
        /// </summary>
        public NodeAtt Copy()
        {
            return (NodeAtt)Obj2Byt.BytesToObject(Obj2Byt.ObjectToBytes(this));
        }

        /// <summary>
        /// Copies each public property onto node by reflection except the tree links, identity,
        /// depth, Items and Line, which keep the target's values. What is copied is Ppi, Display
        /// and the size, border, colour and spacing values with their units. Values go through the
        /// setters, so node raises its change events for each value that differs.
        /// </summary>
        public void CopyTo(NodeAtt node)
        {
            PropertyInfo[] props = this.GetType().GetProperties();
            foreach (PropertyInfo prop in props)
            {
                if (prop.Name == "Parent" ||
                    prop.Name == "Childs" ||
                    prop.Name == "UpId" ||
                    prop.Name == "Id" ||
                    prop.Name == "Leve" ||
                    prop.Name == "Items" ||
                    prop.Name == "Line")
                {
                    continue;
                }
                // The property is looked up again by name on this object's type, so SetValue needs
                // node to be of that type or derived from it.
                this.GetType().GetProperty(prop.Name).SetValue(node, prop.GetValue(this));
            }
        }
    }

    /// <summary>
    /// Wraps one NodeAtt to give its outline as a drawable path.
    /// </summary>
    public class NodePath
    {
        private NodeAtt nodeAtt;

        public NodeAtt NodeAtt
        {
            get { return nodeAtt; }
            set { nodeAtt = value; }
        }

        /// <summary>
        /// Builds a rectangle at NodeAtt.Location with the node's Width and Height; for example
        /// Location (10,20) at 40×70 gives corners (10,20) and (50,90). NodeAtt must be set first,
        /// and each call creates a new GraphicsPath that the caller owns and disposes.
        /// </summary>
        public System.Drawing.Drawing2D.GraphicsPath Path()
        {
            Rectangle rect = new Rectangle();
            rect.Location = NodeAtt.Location;
            rect.Size = new Size(NodeAtt.Width, NodeAtt.Height);
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            path.AddRectangle(rect);
            return path;
        }
    }
}
