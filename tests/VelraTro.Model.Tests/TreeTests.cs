/*
 * Checks ToTree for two key types. With long keys, roots are the items whose ParentId is 0 unless
 * another parent is given. With nullable string keys, roots are the items whose ParentId equals
 * the given parent, null by default. Children keep input order, and a node without children keeps
 * Children as null rather than an empty sequence.
 */
namespace VelraTro.Model.Tests;

public class TreeTests
{
    class Node(long id, long parentId) : IHierarchy, ITree<Node>
    {
        public long Id { get; set; } = id;
        public long ParentId { get; set; } = parentId;
        public IEnumerable<Node>? Children { get; set; }
    }

    class Area(string id, string? parentId) : IHierarchy<string?>, ITree<string?, Area>
    {
        public string? Id { get; set; } = id;
        public string? ParentId { get; set; } = parentId;
        public IEnumerable<Area>? Children { get; set; }
    }

    [Fact]
    public void Long_keyed_items_become_a_tree_from_parent_zero()
    {
        // Node 5 points at parent 9, which is absent, so it appears nowhere in the tree, and node
        // 1 is the only root.
        Node[] items = [new(1, 0), new(2, 1), new(3, 1), new(4, 2), new(5, 9)];

        var root = Assert.Single(items.ToTree());

        Assert.Equal([2, 3], root.Children!.Select(c => c.Id));
        Assert.Equal(4, Assert.Single(root.Children!.First().Children!).Id);
        Assert.Null(root.Children!.Last().Children);
        // With parent 2 as the start, node 4 is the only root.
        Assert.Equal(4, Assert.Single(items.ToTree(2)).Id);
    }

    [Fact]
    public void Items_with_any_key_become_a_tree_from_the_given_parent()
    {
        Area[] items = [new("CN", null), new("BJ", "CN"), new("HD", "BJ"), new("US", null)];

        // The explicit type arguments select the overload with a generic key.
        var roots = items.ToTree<string?, Area>().ToList();

        Assert.Equal(["CN", "US"], roots.Select(r => r.Id));
        Assert.Equal("HD", Assert.Single(Assert.Single(roots[0].Children!).Children!).Id);
        Assert.Null(roots[1].Children);
        // Starting from "BJ" yields HD alone.
        Assert.Equal("HD", Assert.Single(items.ToTree<string?, Area>("BJ")).Id);
    }
}
