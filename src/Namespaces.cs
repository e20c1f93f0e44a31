// The project's namespaces that files name in a using and that hold nothing yet.
namespace Detail { }
namespace GameDataEnum { }
namespace Sentako { }
namespace WWWJson { }
