/*
 * Supplies the column definitions for several tables in the database's initial schema. Each method
 * of gj takes Entity Framework's ColumnBuilder and returns a new object holding one ColumnModel
 * per column, passed in a fixed positional order, so a whole table layout travels as one value.
 * Most layouts open with the same five columns: an identity int key, a 128-length non-Unicode
 * string, a required and an optional smalldatetime (minute precision, narrower range than
 * datetime), and a required boolean. Table-specific columns follow. The methods keep no state and
 * can be called in any order, and each call builds fresh ColumnModel instances.
 */
namespace MileTro.DataModel.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Builders;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Data.Entity.Migrations.Model;
    
    public sealed partial class InitialCreate_4pt2 : DbMigration, IMigrationMetadata
    {
        private sealed partial class gj
        {
            /// <summary>
            /// Two required ints follow the five shared columns, so every row must supply both
            /// values. The constructor arguments are positional, so reordering them changes which
            /// column receives which definition.
            /// </summary>
            internal dj<ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel> cvg(ColumnBuilder c) => new dj<ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel>(
                      c.Int(nullable: false, identity: true),
                      c.String(maxLength: 128, unicode: false),
                      c.DateTime(nullable: false, storeType: "smalldatetime"),
                      c.DateTime(storeType: "smalldatetime"),
                      c.Boolean(nullable: false),
                      c.Int(nullable: false),
                      c.Int(nullable: false));

            /// <summary>
            /// The sixth column is a 256-length non-Unicode string. The seventh is non-Unicode with
            /// no maxLength, so it has no length cap (varchar(max) on SQL Server). The last c.Int()
            /// allows NULL because Int() is nullable by default.
            /// </summary>
            internal dk<ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel> cvh(ColumnBuilder c) => new dk<ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel>(
                      c.Int(nullable: false, identity: true),
                      c.String(maxLength: 128, unicode: false),
                      c.DateTime(nullable: false, storeType: "smalldatetime"),
                      c.DateTime(storeType: "smalldatetime"),
                      c.Boolean(nullable: false),
                      c.String(maxLength: 256, unicode: false),
                      c.String(unicode: false),
                      c.Int());

            /// <summary>
            /// Unlike the other layouts, this key int is not an identity column, so the database
            /// generates no values and each insert must provide one. Both DateTime columns omit
            /// storeType and take the provider's default datetime type instead of smalldatetime.
            /// The 200-length string leaves unicode at its default, which gives Unicode text.
            /// </summary>
            internal dl<ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel> cvi(ColumnBuilder c) => new dl<ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel>(
                      c.Int(nullable: false),
                      c.String(maxLength: 128, unicode: false),
                      c.DateTime(nullable: false),
                      c.DateTime(),
                      c.Boolean(nullable: false),
                      c.String(maxLength: 200),
                      c.Int(nullable: false),
                      c.Int());

            /// <summary>
            /// After the shared columns come a 256-length non-Unicode string and an unbounded
            /// non-Unicode string. cvp builds exactly the same layout and return type, so an edit
            /// meant for one table must not be copied into the other by mistake.
            /// </summary>
            internal o<ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel> cvj(ColumnBuilder c) => new o<ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel>(
                      c.Int(nullable: false, identity: true),
                      c.String(maxLength: 128, unicode: false),
                      c.DateTime(nullable: false, storeType: "smalldatetime"),
                      c.DateTime(storeType: "smalldatetime"),
                      c.Boolean(nullable: false),
                      c.String(maxLength: 256, unicode: false),
                      c.String(unicode: false));

            /// <summary>
            /// The sixth column is a 2500-length string with unicode left at its default, so it
            /// stores wide characters, unlike the non-Unicode strings elsewhere. Two required ints
            /// close the row.
            /// </summary>
            internal dm<ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel> cvk(ColumnBuilder c) => new dm<ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel>(
                      c.Int(nullable: false, identity: true),
                      c.String(maxLength: 128, unicode: false),
                      c.DateTime(nullable: false, storeType: "smalldatetime"),
                      c.DateTime(storeType: "smalldatetime"),
                      c.Boolean(nullable: false),
                      c.String(maxLength: 2500),
                      c.Int(nullable: false),
                      c.Int(nullable: false));

            /// <summary>
            /// Same seven-column shape as cvg, cvm and cvo, but built into dn, so editing this
            /// method leaves those layouts unchanged.
            /// </summary>
            internal dn<ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel> cvl(ColumnBuilder c) => new dn<ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel>(
                      c.Int(nullable: false, identity: true),
                      c.String(maxLength: 128, unicode: false),
                      c.DateTime(nullable: false, storeType: "smalldatetime"),
                      c.DateTime(storeType: "smalldatetime"),
                      c.Boolean(nullable: false),
                      c.Int(nullable: false),
                      c.Int(nullable: false));

            /// <summary>
            /// Same column pattern as cvl, ending in two required ints, with the result built into
            /// dp.
            /// </summary>
            internal dp<ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel> cvm(ColumnBuilder c) => new dp<ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel>(
                      c.Int(nullable: false, identity: true),
                      c.String(maxLength: 128, unicode: false),
                      c.DateTime(nullable: false, storeType: "smalldatetime"),
                      c.DateTime(storeType: "smalldatetime"),
                      c.Boolean(nullable: false),
                      c.Int(nullable: false),
                      c.Int(nullable: false));

            /// <summary>
            /// An optional int sits before two required ints, which gives eight columns. Because
            /// arguments are positional, swapping the nullable Int() with a neighbour would move
            /// NULL-ability onto a different column.
            /// </summary>
            internal dq<ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel> cvn(ColumnBuilder c) => new dq<ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel>(
                      c.Int(nullable: false, identity: true),
                      c.String(maxLength: 128, unicode: false),
                      c.DateTime(nullable: false, storeType: "smalldatetime"),
                      c.DateTime(storeType: "smalldatetime"),
                      c.Boolean(nullable: false),
                      c.Int(),
                      c.Int(nullable: false),
                      c.Int(nullable: false));

            /// <summary>
            /// The shared five columns plus two required ints, the same as cvg, cvl and cvm,
            /// returned as dr.
            /// </summary>
            internal dr<ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel> cvo(ColumnBuilder c) => new dr<ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel>(
                      c.Int(nullable: false, identity: true),
                      c.String(maxLength: 128, unicode: false),
                      c.DateTime(nullable: false, storeType: "smalldatetime"),
                      c.DateTime(storeType: "smalldatetime"),
                      c.Boolean(nullable: false),
                      c.Int(nullable: false),
                      c.Int(nullable: false));

            /// <summary>
            /// Identical to cvj, including the return type o. Each call still creates its own
            /// ColumnModel objects rather than sharing cvj's.
            /// </summary>
            internal o<ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel> cvp(ColumnBuilder c) => new o<ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel>(
                      c.Int(nullable: false, identity: true),
                      c.String(maxLength: 128, unicode: false),
                      c.DateTime(nullable: false, storeType: "smalldatetime"),
                      c.DateTime(storeType: "smalldatetime"),
                      c.Boolean(nullable: false),
                      c.String(maxLength: 256, unicode: false),
                      c.String(unicode: false));

        }
    }
}
