# Stand-in for torch.multiprocessing (see torch/__init__.py): the start method is taken and ignored.


def set_start_method(method, force=False):
    pass
