using Xunit;

// 测试改写标准输出和 RuntimeData，逐个运行
[assembly: CollectionBehavior(DisableTestParallelization = true)]
