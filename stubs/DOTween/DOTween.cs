// Stand-in for DOTween: only its namespace, which two scripts import and none uses.
namespace DG.Tweening { class DOTweenNamespace { } }
