using VelraTro.Model;

namespace System;

/// <summary>
/// 使用数据库特性<br />
/// Use database attribute
/// </summary>
[AttributeUsage(AttributeTargets.Method | AttributeTargets.Class, Inherited = true, AllowMultiple = true)]
public class UseDatabaseAttribute : Attribute
{
    /// <summary>
    /// 连接SQL的方法<br />
    /// Database Access
    /// </summary>
    public virtual DatabaseAccess Access { get; private set; }

    /// <summary>
    /// 使用事务的方式<br />
    /// if True the operation use database transaction.
    /// </summary>
    public virtual bool UseTransaction { get; private set; }

    /// <summary>
    /// 构造函数
    /// </summary>
    public UseDatabaseAttribute()
        : this(DatabaseAccess.ReadWrite)
    {
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="access">连接SQL的方法</param>
    public UseDatabaseAttribute(DatabaseAccess access)
        : this(access, false)
    {
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="access">连接SQL的方法</param>
    /// <param name="useTransaction">使用事务的方式</param>
    public UseDatabaseAttribute(DatabaseAccess access, bool useTransaction)
    {
        Access = access;
        UseTransaction = useTransaction;
    }
}

/// <summary>
/// 使用数据库-只读特性<br />
/// Use database read only attribute
/// </summary>
[AttributeUsage(AttributeTargets.Method | AttributeTargets.Class, Inherited = true, AllowMultiple = true)]
public class DatabaseReadAttribute : UseDatabaseAttribute
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public DatabaseReadAttribute()
        : base(DatabaseAccess.Read)
    {
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="useTransaction">使用事务的方式</param>
    public DatabaseReadAttribute(bool useTransaction)
        : base(DatabaseAccess.Read, useTransaction)
    {
    }
}

/// <summary>
/// 使用数据库-只写特性<br />
/// Use database write only attribute
/// </summary>
[AttributeUsage(AttributeTargets.Method | AttributeTargets.Class, Inherited = true, AllowMultiple = true)]
public class DatabaseWriteAttribute : UseDatabaseAttribute
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public DatabaseWriteAttribute()
        : base(DatabaseAccess.Write)
    {
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="useTransaction">使用事务的方式</param>
    public DatabaseWriteAttribute(bool useTransaction)
        : base(DatabaseAccess.Write, useTransaction)
    {
    }
}

/// <summary>
/// 使用数据库事务特性<br />
/// Use database write only transaction attribute
/// </summary>
[AttributeUsage(AttributeTargets.Method | AttributeTargets.Class, Inherited = true, AllowMultiple = true)]
public class UseTransactionAttribute : UseDatabaseAttribute
{
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="access">连接SQL的方法</param>
    public UseTransactionAttribute(DatabaseAccess access)
        : base(access, true)
    {
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    public UseTransactionAttribute()
        : this(DatabaseAccess.ReadWrite)
    {
    }
}

/// <summary>
/// 不使用数据库特性<br />
/// Not use database attribute
/// </summary>
[AttributeUsage(AttributeTargets.Method | AttributeTargets.Class, Inherited = true, AllowMultiple = true)]
public class NotUseDatabaseAttribute : Attribute
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public NotUseDatabaseAttribute()
    {
    }
}

/// <summary>
/// 不使用数据库事务特性<br />
/// Not use database transaction attribute
/// </summary>
[AttributeUsage(AttributeTargets.Method | AttributeTargets.Class, Inherited = true, AllowMultiple = true)]
public class NotUseTransactionAttribute : Attribute
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public NotUseTransactionAttribute()
    {
    }
}
