//Pain 命名空间：CamShake、PreciousController、PreciousView 引用了它，但其中没有类型
namespace Pain { }
